using UnityEngine;

public class MusicHolder : MonoBehaviour {

	public static MusicHolder music; //an instance of the music holder, if one destroy the other

	private string set = "Settings"; //strings of the levels with music on
	private string hs = "Score";
	private string pro = "Profile";
	private string ac = "Achievements";
	private string mm = "MainMenu";
	
	// Use this for initialization
	void Start () {

		//check to see if music preference is on for starter
		if (PlayerPrefs.GetString ("Music") == "On") 
		{
			GetComponent<AudioSource> ().Play ();
		}

		DontDestroyOnLoad (gameObject); //if not destroyed

		if (music == null) { //only one instance
			music = this;
		} 
		else 
		{
			Destroy(gameObject);
		}

	}
	
	// Update is called once per frame
	void Update () {

		string level = Application.loadedLevelName; //get the level name

		if(level == set || level == pro || level == hs || level == ac || level == mm) //keep music running
		{
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject); //destroy music
		}
	
	}
}
