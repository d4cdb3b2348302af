using UnityEngine;
using UnityEngine.UI;

public class Keyboard : MonoBehaviour {

	// Use this for initialization
	public InputField field; //field for keypad

	void Start () {

		for (int i = 0; i < transform.childCount; i++) //runs through number of buttons on keypad
		{
			Button key = transform.GetChild(i).GetComponent<Button>();
				key.transform.GetChild(0).GetComponent<Text>().text = key.name; //gets the letter on the button

				key.onClick.AddListener(() => { //adds the letter clicked to the field of the keypad
					if(field.text.Length < 8)
						field.text += key.name;
				});
		}
	}
}
