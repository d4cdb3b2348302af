// Drives the example's scenes as the player would. The scripts and the engine stand-in keep
// static state, so every test runs in one serial collection and starts the program afresh.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Player
{
	static Player()
	{
		Scenes.Register();
	}

	public static void Start(string scene)
	{
		Host.Launch(scene);
		PlayerPrefs.DeleteAll();
	}

	// The first start: MainMenu writes the defaults and opens the Profile scene.
	public static void FirstStart()
	{
		Start("MainMenu");
		Wait(0.1f);
	}

	// From the first start to a level, through the menu.
	public static void Play()
	{
		FirstStart();
		Click("Back");
		Click("Play");
	}

	// The game runs that long, in the example's frames.
	public static void Wait(float seconds)
	{
		Program.Run(seconds);
	}

	public static void Click(string name)
	{
		Find(name).GetComponent<Button>().onClick.Invoke();
		Wait(0.1f);
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static string TextOf(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}
}
