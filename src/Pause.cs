/*
 * Toggles pause by timeScale. Below 0.1 resumes time and shows the level UI, and above 0.9 freezes
 * time and shows the pause UI. A value between them, such as 0.5, does nothing.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

    public GameObject uiPause;
    public GameObject uiLevel;



	public void PauseTime () {
        if (Time.timeScale < 0.1f)
        {
            Time.timeScale = 1;
            uiPause.SetActive(false);
            uiLevel.SetActive(true);

        }

        else if (Time.timeScale > 0.9f)
        {
           
            Time.timeScale = 0;
            uiPause.SetActive(true);
            uiLevel.SetActive(false);
        }
	}
}
