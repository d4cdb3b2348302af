/*
 * Activates one random level variant at start and plays music when Music is On. While more than
 * one variant is active, each frame deactivates a randomly picked one.
 */
using System.Linq;
using UnityEngine;

public class Level : MonoBehaviour {

    public GameObject[] level;
	// Use this for initialization
	void Start () {
        level[Random.Range(0, level.Length)].SetActive(true);
		if(PlayerPrefs.GetString("Music")=="On")
		{
			GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
        if (level.Count(e => e.activeInHierarchy) > 1)
        {
            level[Random.Range(0, level.Length)].SetActive(false);
        }
	}
}
