/*
 * A collectible that adds achName to the selected profile's achievement string when a tagged
 * object touches it. It removes itself at start if achName is already present.
 */
using UnityEngine;

public class NewAchievement : MonoBehaviour {
	public string tags;
	public string achName;
	private string achi;
	
	void Start(){
		achi = PlayerPrefs.GetString("Achievement"+ PlayerPrefs.GetInt("SelectedProfile"));
        if (achi.Contains(achName))
        {
			Destroy(gameObject);
		}
	}
	
    void OnTriggerEnter2D(Collider2D other)
    {
        // tags is a single string, so this is a substring test on the other tag.
        if (tags.Contains(other.tag))
        {
			PlayerPrefs.SetString("Achievement"+ PlayerPrefs.GetInt("SelectedProfile"), PlayerPrefs.GetString("Achievement"+ PlayerPrefs.GetInt("SelectedProfile"))+ achName);
            Destroy(gameObject);
        }
    }
	
}
