/*
 * Shows the badges the selected profile has earned. The profile's saved string, keyed by
 * Achievement plus the profile number, holds one letter per achievement, appended by
 * NewAchievement. Each letter from a to j activates the badge at the matching index, so a is 0 and
 * j is 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class Achievements : MonoBehaviour {
    public GameObject[] achievements;
	
	private string achi = string.Empty;
	
	void Start(){
        // A profile with nothing saved reads as an empty string, so no badge is activated.
        achi = PlayerPrefs.GetString("Achievement"+ PlayerPrefs.GetInt("SelectedProfile"));

        if (achi.Contains("a"))
        {
            achievements[0].SetActive(true);
        }

        if (achi.Contains("b"))
        {
            achievements[1].SetActive(true);
        }

        if (achi.Contains("c"))
        {
            achievements[2].SetActive(true);
        }
        if (achi.Contains("d"))
        {
            achievements[3].SetActive(true);
        }
        if (achi.Contains("e"))
        {
            achievements[4].SetActive(true);
        }
        if (achi.Contains("f"))
        {
            achievements[5].SetActive(true);
        }
        if (achi.Contains("g"))
        {
            achievements[6].SetActive(true);
        }
        if (achi.Contains("h"))
        {
            achievements[7].SetActive(true);
        }
        if (achi.Contains("i"))
        {
            achievements[8].SetActive(true);
        }
        if (achi.Contains("j"))
        {
            achievements[9].SetActive(true);
        }
	}
	
}
