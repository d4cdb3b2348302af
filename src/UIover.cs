using UnityEngine;
using UnityEngine.UI;

public class UIover : MonoBehaviour {

	//this script keeps track of the over UI
	//it gets the reference of the text and the current level ui

	public GameObject uiOver;
	public GameObject uiLevel;

	public Text text;

	void Start () {
		CollisionTrigger.over = false; //a new level starts with no collision
	}
	
	// Update is called once per frame
	void Update () {

		//check if there is a collision
		if(CollisionTrigger.over == true)
		{
			uiLevel.SetActive(false);
			uiOver.SetActive(true);

			text.text = Container.inst.lastPoints.ToString();
		}
	
	}
}
