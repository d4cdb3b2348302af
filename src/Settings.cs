using UnityEngine;
using UnityEngine.UI;

//settings class

public class Settings : MonoBehaviour {

	public string setting; //saves whichever setting is to be changed

	// Use this for initialization
	void Start () {

		transform.GetChild (0).GetComponent<Text>().text = PlayerPrefs.GetString (setting); //translates the settings into the buttons

		transform.GetChild(0).GetComponent<Button>().onClick.AddListener(() => //toggles the setting on click
		{
			
		    PlayerPrefs.SetString(setting, PlayerPrefs.GetString(setting) == "On" ? "Off" : "On");
			transform.GetChild (0).GetComponent<Text>().text = PlayerPrefs.GetString (setting);

			AudioSource music = GameObject.Find("MusicHolder").GetComponent<AudioSource>();

			//stops or starts the music when it switches to off or on
			if(PlayerPrefs.GetString("Music") == "On")
			{
				if (!music.isPlaying) music.Play();
			}else
			{
				music.Stop();
			}

		});
	}

}
