// Plays the host's part: loads Intro, runs the frames and takes the player's commands, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 0.02f;

	/// <summary>
	/// Builds every scene, starts at Intro, then reads commands until input ends or the game quits.
	/// An unknown command is reported, runs no frames and prints no listing.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Host.Launch("Intro");
		Show();
		string line;
		while (!Host.Quitted && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Only a number in invariant form counts for wait, so "wait 1.5" runs 75 frames while
			// "wait 1,5" is reported as unknown.
			if (words is ["wait", var time] && float.TryParse(time, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Run(seconds);
			else if (words is ["click", var name])
				Click(name);
			else if (words is ["mouse"])
				Host.PressMouse();
			else if (words is ["key", var key])
				Host.PressKey(key);
			else if (words is ["touch", var a, var b])
				Touch(a, b);
			else
			{
				Console.WriteLine("Unknown command: " + line);
				continue;
			}
			// Every other command is followed by 0.1 s, which is five frames, so a level requested
			// by a click is loaded and woken before the listing.
			if (words[0] != "wait") Run(0.1f);
			if (!Host.Quitted) Show();
		}
		// Input that ends without a quit still goes through Host.Quit, which sends
		// OnApplicationQuit and saves PlayerPrefs.
		if (!Host.Quitted) Host.Quit();
	}

	static void Click(string name)
	{
		GameObject o = Find(name);
		if (o == null) return;
		Button button = o.GetComponent<Button>();
		if (button == null) Console.WriteLine(name + " is no button");
		else button.onClick.Invoke();
	}

	static void Touch(string nameA, string nameB)
	{
		GameObject a = Find(nameA), b = Find(nameB);
		if (a != null && b != null) Host.Touch(a, b);
	}

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null) Console.WriteLine("No " + name + " here");
		return found;
	}

	public static void Run(float seconds)
	{
		// Seconds are rounded to whole 0.02 s frames, so 1 gives 50 frames.
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Host.Frame(FrameTime);
	}

	static void Show()
	{
		Console.WriteLine("== " + Application.loadedLevelName);
		foreach (GameObject o in Host.Objects())
		{
			Text text = o.GetComponent<Text>();
			InputField field = o.GetComponent<InputField>();
			Toggle toggle = o.GetComponent<Toggle>();
			AudioSource audio = o.GetComponent<AudioSource>();
			Console.WriteLine("  " + o.name + (text != null ? " " + text.text : "") + (field != null ? " [" + field.text + "]" : "")
				+ (toggle != null && toggle.isOn ? " (ticked)" : "") + (audio != null && audio.isPlaying ? " (playing)" : ""));
		}
	}
}
