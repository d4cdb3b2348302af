/*
 * Drives the player's jump. Horizontal velocity is zeroed every frame. A click or a space press
 * while not InAir applies an upward impulse and sets InAir, and any trigger entry clears it.
 */
using UnityEngine;

public class Jumping : MonoBehaviour {

	private Rigidbody2D fred;
	private Animator anim;

	public float jumpSpeed = 10f;

	// Use this for initialization
	void Start () {
		fred = GetComponent<Rigidbody2D>();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        fred.velocity = new Vector2(0, fred.velocity.y);
        anim.SetFloat("speed", fred.velocity.y);
        if (!anim.GetBool("InAir"))
        {
            // GetMouseButton stays true while the button is held, so holding it jumps again as
            // soon as InAir clears.
            if (Input.GetMouseButton(0) || Input.GetKeyDown("space"))
            {
                fred.AddForce(new Vector2(0, jumpSpeed), ForceMode2D.Impulse);
                anim.SetBool("InAir", true);
				if(PlayerPrefs.GetString("SFX") == "On")
				{
					GetComponent<AudioSource>().Play();
				}
            }
        }

    }
	void OnTriggerEnter2D()
	{
		anim.SetBool("InAir", false);
	}
}
