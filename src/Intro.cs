using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Intro : MonoBehaviour {

	// Use this for initialization
	private Image fadeOutImg; //UI to fade

	public float fadeSpeed = 0.8f; //speed of fading
	public float fadeDelay = 3f; //delay of fading

	private float alpha = 1f; //alpha of UI

	private int fadeDir = 0; //direction of the fading

	public IEnumerator fade()
	{
		yield return new WaitForSeconds (fadeDelay);
		BeginFade (-1);
	}

	void Start () {

		StartCoroutine (fade ());
		fadeOutImg = GetComponent<Image> ();

	}
	
	// Update is called once per frame
	void Update () {

		alpha += fadeDir * fadeSpeed * Time.deltaTime; //fade logic

		alpha = Mathf.Clamp01 (alpha); //confine the alpha inbetween 0 and 1

		fadeOutImg.color = new Color (1f, 1f, 1f, alpha); //fade the image

		if (alpha == 0) 
		{
			Application.LoadLevel ("MainMenu"); //move on to main menu
		}
	
	}

	public float BeginFade(int direction) //call the fade
	{
		fadeDir = direction;
		return fadeSpeed;
	}

	void OnLevelWasLoaded() //begin the fade after the first level loads
	{
		BeginFade (-1);
	}
}
