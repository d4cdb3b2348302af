/*
 * Destroys any object with a listed tag that enters this trigger.
 */
using System.Collections.Generic;
using UnityEngine;

public class Destructor : MonoBehaviour {

    public List<string> tags;

	void OnTriggerEnter2D (Collider2D other) {
        if (tags.Contains(other.tag))
        {
            Destroy(other.gameObject);
        }
	}
}
