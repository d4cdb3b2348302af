/*
 * When a collider with a listed tag enters, hides the object named Fred and spawns the death
 * effect at its position. It also halts scrolling through Tiling.stop and sets the static over
 * flag two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionTrigger : MonoBehaviour {
    public List<string> tags;
    public GameObject fredDeath;
    public GameObject gameOver;
	public static bool over;
    
	public IEnumerator delay()
	{
        yield return new WaitForSeconds(2);
		over = true;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
        if (tags.Contains(other.tag))
        {
            var fred = GameObject.Find("Fred");
            fred.SetActive(false);
            Instantiate(fredDeath, fred.transform.position, Quaternion.identity);
            Tiling.stop = true;
            StartCoroutine(delay());
        }
	}
}
