/*
 * Runs the level's survival timer and saves high scores. Start caches the intro animators and
 * starts delay. delay plays the intro at half speed, destroys the intro objects, then counts
 * seconds while scrolling runs and shows the whole part in the Text. On disable, the truncated
 * seconds are stored in Container.inst.lastPoints. setHighScore then places them in a table
 * stored as score0 to score3 with matching name keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour {

    public float delayTime;
    public GameObject runObj;
    public GameObject exclObj;
    private float timeP;

    public static Timer timer;

    Text text;
    Animator excl;
    Animator run;

    private void OnDisable()
    {
        Container.inst.lastPoints = (int)timeP;
        setHighScore();
    }

    public IEnumerator delay()
    {
        Time.timeScale = 0.5f;
        run.SetTrigger("Run");
        // WaitForSeconds uses scaled time, so at timeScale 0.5 this waits one real second.
        yield return new WaitForSeconds(0.5f);
        excl.SetTrigger("Run!");
        yield return new WaitForSeconds(delayTime);
        Destroy(runObj);
        Destroy(exclObj);
        Time.timeScale = 1;
        while (true)
        {
            if (Tiling.stop == false)
            { 
                timeP += Time.deltaTime;
            }
            text.text = ((int)timeP).ToString();
            yield return 0;
            
        }
    }


    public void setHighScore()
    {
        // A total that beats slot 2 overwrites it, then one downward pass of adjacent swaps moves
        // it up. Scores 50, 30, 10 with a total of 40 end as 50, 40, 30.
        if (PlayerPrefs.GetFloat("score2") < Container.inst.lastPoints)
        {
            PlayerPrefs.SetFloat("score2", Container.inst.lastPoints);
            // The stored name is the saved name of the currently selected profile.
            PlayerPrefs.SetString("score2name", PlayerPrefs.GetString("Profile"+PlayerPrefs.GetInt("SelectedProfile")));

            for (int i = 2; i >= 0; --i)
            {
                if (PlayerPrefs.GetFloat("score" + i) < PlayerPrefs.GetFloat("score" + (i + 1)))
                {
                    string upperKey = "score" + i;
                    string lowerKey = "score" + (i + 1);
                    float upperScore = PlayerPrefs.GetFloat(upperKey);
                    PlayerPrefs.SetFloat(upperKey, PlayerPrefs.GetFloat(lowerKey));
                    PlayerPrefs.SetFloat(lowerKey, upperScore);
                    string upperName = PlayerPrefs.GetString(upperKey + "name");
                    PlayerPrefs.SetString(upperKey + "name", PlayerPrefs.GetString(lowerKey + "name"));
                    PlayerPrefs.SetString(lowerKey + "name", upperName);

                }
            }
        }
    }




    // Use this for initialization
    void Start () {
        run = runObj.GetComponent<Animator>();
        excl = exclObj.GetComponent<Animator>();

      
        StartCoroutine(delay());
        timer = this;
        text = GetComponent<Text>();
	}
}
