using UnityEngine;
using UnityEngine.UI;

public class KeyBackspace : MonoBehaviour {


	public InputField field; //field of keypad

	public void OnClick() //on click remove last letter
	{
		if (field.text.Length > 0)
			field.text = field.text.Substring (0, field.text.Length - 1);
	}
}
