// Stand-in for the Unity engine's UI components.
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class InputField : Component
	{
		public string text = "";
	}

	/// <summary>
	/// isOn changes only when set; Unity's Toggle flips it when clicked.
	/// </summary>
	public class Toggle : Component
	{
		public bool isOn;
	}

	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Button : Component
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			event Action listeners;

			public void AddListener(Action listener) { listeners += listener; }
			public void Invoke() { listeners?.Invoke(); }
		}
	}
}
