/*
 * UI button hooks that load a scene by name, quit, or erase every PlayerPrefs key.
 */
using UnityEngine;


public class LevelLoader : MonoBehaviour {


    

    public void loadLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }

	public void Exit()
	{
		Application.Quit();
	}
	
	public void DeletePrefs()
	{
		PlayerPrefs.DeleteAll();
	}

}
