/*
 * Gives the object a random scale once at start, drawing each axis separately from its own min and
 * max. Float Random.Range includes both ends, so equal bounds fix that axis.
 */
using UnityEngine;

public class Scaling : MonoBehaviour {
    public float minSizeX;
    public float maxSizeX;
    public float minSizeY;
    public float maxSizeY;
    public float minSizeZ;
    public float maxSizeZ;

    private float scaleX;
    private float scaleY;
    private float scaleZ;

	// Use this for initialization
	void Start () {
        scaleX = UnityEngine.Random.Range(minSizeX, maxSizeX);
        scaleY = UnityEngine.Random.Range(minSizeY, maxSizeY);
        scaleZ = UnityEngine.Random.Range(minSizeZ, maxSizeZ);
        transform.localScale = new Vector3(scaleX, scaleY, scaleZ);
    }
}
