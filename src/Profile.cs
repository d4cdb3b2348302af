using UnityEngine;
using UnityEngine.UI;

//the profile class

public class Profile : MonoBehaviour {

	// Sets the current profile for the game
	public void setLastProfile(int i){
		PlayerPrefs.SetInt ("SelectedProfile", i);
	}

	void OnEnable() //called when the object is enabled
	{
		if(PlayerPrefs.HasKey("SelectedProfile"))
		{

			//the selected profile is on and in focus
			transform.GetChild(PlayerPrefs.GetInt("SelectedProfile")).GetComponent<Toggle>().isOn = true;

		}

		for (int i = 0; i < transform.childCount; i++) 
		{
			//change the text of the profile box
			transform.GetChild(i).GetComponentInChildren<Text>().text = PlayerPrefs.GetString("Profile"+i);
		}
	}

}
