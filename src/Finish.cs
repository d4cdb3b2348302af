/*
 * When a collider with a listed tag enters, swaps Fred for the finish effect and plays this
 * object's Opening animation. It then stops scrolling, sets the static finished flag and replaces
 * the level UI with the completion UI.
 */
using System.Collections.Generic;
using UnityEngine;

public class Finish : MonoBehaviour {
    public List<string> tags;
    public GameObject fredFinish;
    public GameObject uiLevel;
    public GameObject uiCompl;
	private Animator opening;

	public static bool finished;
	
	void OnTriggerEnter2D (Collider2D collider) {
		if (tags.Contains(collider.tag))
        {
			var fred = GameObject.Find("Fred");
			fred.SetActive(false);
            Instantiate(fredFinish, fred.transform.position, Quaternion.identity);
			opening.SetTrigger("Opening");
            Tiling.stop = true;
			finished = true;
            uiLevel.SetActive(false);
            uiCompl.SetActive(true);
		}
	}
	
	void Start()
	{
		finished = false;
		opening = GetComponent<Animator>();
	}
}
