/*
 * While the static stop flag is false, scrolls the material's texture horizontally; other scripts
 * set stop to halt the game.
 */
using UnityEngine;

public class Tiling : MonoBehaviour {

    public float repeatTime;
    public Material m;

    private float elapsed;
    public static bool stop;
	// Use this for initialization
	void Start () {
		stop = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (stop == false)
        {
            elapsed += Time.deltaTime;
            if (elapsed >= repeatTime)
            {
                elapsed -= repeatTime;
            }
            // elapsed wraps within repeatTime, so the offset stays between 0 and 0.5: repeatTime 4
            // and elapsed 2 give 0.25.
            m.mainTextureOffset = new Vector2(elapsed / repeatTime / 2, 0);
        }
    }

    void OnDestroy()
    {
        m.mainTextureOffset = Vector2.zero;
    }
}
