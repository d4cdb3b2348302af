/*
 * Copies this game object's name into the assigned Text each time its Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchiName : MonoBehaviour
{
    public Text text;

	// Use this for initialization
	void Start ()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            text.text = name;
        });
    }
}
