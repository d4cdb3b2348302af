/*
 * Moves the body at speed, which grows by acc every second; once Tiling.stop is set, speed is
 * reset to zero.
 */
using UnityEngine;

public class Movement : MonoBehaviour {
    public Vector2 speed;
    public Vector2 acc;

	// Use this for initialization
	void Start () {
        GetComponent<Rigidbody2D>().velocity = speed;
    }
	
	// Update is called once per frame
	void Update () {
        speed += acc *Time.deltaTime;

        if (Tiling.stop==true)
        {
            speed = Vector2.zero;
        }
        GetComponent<Rigidbody2D>().velocity = speed;
    }
}
