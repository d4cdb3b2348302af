/*
 * Spawns a random prefab from objects at the fixed position, forever. Before each spawn it waits a
 * random scaled-time delay between minimumDelay and maximumDelay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour {

    public float minimumDelay;
    public float maximumDelay;

    public float positionX;
    public float positionY;
    public float positionZ;

    public GameObject[] objects;
	
	IEnumerator spawn()
    {

        while (true)
        {
           
            yield return new WaitForSeconds(UnityEngine.Random.Range(minimumDelay, maximumDelay));
            // Integer Random.Range excludes its upper bound, so every index from 0 to Length-1 can
            // be picked.
            Instantiate(objects[UnityEngine.Random.Range(0, objects.Length)], new Vector3(positionX, positionY, positionZ), Quaternion.identity);
        }
    }
	// Use this for initialization
	void Start () {
        StartCoroutine(spawn());
    }
}
