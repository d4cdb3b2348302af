using UnityEngine;
using UnityEngine.UI;

public class SetName : MonoBehaviour {

	public GameObject profileUI; //the profile menu ui
	public GameObject keyboardUI; //the keyboard ui
	public GameObject edit; //the edit button

	public void editName() //if the player wants to change their name
	{

		//show the keyboard and hide the profile and edit buttons
		profileUI.SetActive(false);
		edit.SetActive(false);
		keyboardUI.SetActive(true);

	}

	public void confirmName(InputField sN) //player pressed enter
	{
		
		//update the text of the current selected profile
		PlayerPrefs.SetString("Profile"+PlayerPrefs.GetInt("SelectedProfile"),sN.text);

		//hide the keyboard ui, show the profile ui and the edit button
		keyboardUI.SetActive (false);
		profileUI.SetActive (true);
		edit.SetActive (true);
	}


	void OnApplicationQuit() //save the data on exit
	{
		PlayerPrefs.Save();
	}

}
