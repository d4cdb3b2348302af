using UnityEngine;

public class ProfileLoader : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("SelectedProfile")) //if first time playing
		{
			
			//set profile default
			PlayerPrefs.SetInt("SelectedProfile",0);
			PlayerPrefs.SetString("Profile0","Ava");
			PlayerPrefs.SetString("Profile1","Bruno");
			PlayerPrefs.SetString("Profile2","Cleo");
			PlayerPrefs.SetString("Profile3","Dario");

			//music and sfx set on
			PlayerPrefs.SetString ("Music", "On");
			PlayerPrefs.SetString ("SFX", "On");

			//high score names
			PlayerPrefs.SetString("score0name", "Ava");
			PlayerPrefs.SetString("score1name", "Bruno");
			PlayerPrefs.SetString("score2name", "Cleo");

			//high scores set by default on first start up
			PlayerPrefs.SetFloat("score0", 175);
			PlayerPrefs.SetFloat("score1", 130);
			PlayerPrefs.SetFloat("score2", 90);


			//load profile menu
			Application.LoadLevel("Profile");
		}
	}
}
