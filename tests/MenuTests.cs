/*
 * These tests play the menu scenes through the statically imported Player helpers. Each test
 * starts the program afresh with Start or FirstStart, presses buttons by object name, and lets 0.1
 * seconds pass after each press. It then checks the loaded scene name, the PlayerPrefs values and
 * the UI text and state.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Player;

public class MenuTests
{
	[Fact]
	public void IntroFadesTheSplashThenOpensMainMenu()
	{
		Start("Intro");
		// Start clears every preference after launching, so this value is set afterwards to
		// survive.
		PlayerPrefs.SetInt("SelectedProfile", 0);
		Wait(4);
		Assert.Equal("Intro", Application.loadedLevelName);
		// After 4 seconds the splash has mostly faded, with its alpha between 0.1 and 0.3.
		Assert.InRange(Find("Splash").GetComponent<Image>().color.a, 0.1f, 0.3f);
		// At 4.4 seconds in total the intro must have handed over to MainMenu.
		Wait(0.4f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FirstStartWritesDefaultsAndOpensProfile()
	{
		FirstStart();
		Assert.Equal("Profile", Application.loadedLevelName);
		Assert.Equal(new[] { "Ava", "Bruno", "Cleo", "Dario" }, Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetString("Profile" + i)));
		Assert.Equal("On", PlayerPrefs.GetString("Music"));
		Assert.Equal("On", PlayerPrefs.GetString("SFX"));
		// A stored float such as 175 is expected to print as "175", with no decimals.
		Assert.Equal(new[] { "Ava 175", "Bruno 130", "Cleo 90" }, Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetString("score" + i + "name") + " " + PlayerPrefs.GetFloat("score" + i)));
	}

	[Fact]
	public void LaterStartKeepsSavedValuesAndStaysInMainMenu()
	{
		FirstStart();
		PlayerPrefs.SetString("Profile0", "ZOE");
		// Relaunching without Start keeps the stored preferences. MainMenu must then neither
		// rewrite the defaults nor redirect to Profile.
		Host.Launch("MainMenu");
		Wait(0.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("ZOE", PlayerPrefs.GetString("Profile0"));
	}

	[Fact]
	public void ProfileShowsNamesTicksSelectionAndClickSelects()
	{
		FirstStart();
		Assert.Equal("Bruno", TextOf("Name1"));
		Assert.True(Find("Profile0").GetComponent<Toggle>().isOn);
		Click("Profile2");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedProfile"));
	}

	[Fact]
	public void RenameTypesOnTheKeyboardAndEnterSaves()
	{
		FirstStart();
		Click("Profile1");
		Click("Edit");
		// While editing, the profile list is expected to be gone from the scene.
		Assert.Null(Find("Profiles"));
		foreach (string key in new[] { "Z", "O", "E" }) Click(key);
		Click("Enter");
		Assert.Equal("ZOE", PlayerPrefs.GetString("Profile1"));
		Assert.Equal("ZOE", TextOf("Name1"));
		Assert.Null(Find("KeyboardUI"));
	}

	[Fact]
	public void KeyboardStopsAtEightLettersAndBackspaceSparesAnEmptyField()
	{
		FirstStart();
		Click("Edit");
		InputField field = Find("Name").GetComponent<InputField>();
		// Backspace on an empty field must leave it empty rather than fail.
		Click("Backspace");
		Assert.Equal("", field.text);
		// Nine presses, but the field is expected to hold at most eight letters.
		for (int i = 0; i < 9; i++) Click("A");
		Assert.Equal("AAAAAAAA", field.text);
		Click("Backspace");
		Assert.Equal("AAAAAAA", field.text);
	}

	[Fact]
	public void SettingsFlipMusicAndSfxAndStopOrPlayTheMusic()
	{
		FirstStart();
		// FirstStart ends in Profile, so Back returns to MainMenu before another menu button can
		// be pressed.
		Click("Back");
		Click("Settings");
		AudioSource music = Find("MusicHolder").GetComponent<AudioSource>();
		Assert.Equal("On", TextOf("Music"));
		Assert.True(music.isPlaying);
		Click("Music");
		Assert.Equal("Off", TextOf("Music"));
		Assert.False(music.isPlaying);
		Click("Music");
		Assert.True(music.isPlaying);
		Click("SFX");
		Assert.Equal("Off", PlayerPrefs.GetString("SFX"));
		Assert.Equal("Off", TextOf("SFX"));
	}

	[Fact]
	public void OneMusicPlayerLivesThroughTheMenusAndNotInALevel()
	{
		FirstStart();
		MusicHolder holder = MusicHolder.music;
		foreach (string scene in new[] { "Settings", "Score", "Achievements", "Profile" })
		{
			Click("Back");
			Click(scene);
			// Across every menu change exactly one MusicHolder exists, and it is the same instance
			// that was created first.
			Assert.Single(Host.Objects(), o => o.name == "MusicHolder");
			Assert.Same(holder, Find("MusicHolder").GetComponent<MusicHolder>());
			Assert.True(holder.GetComponent<AudioSource>().isPlaying);
		}
		Click("Back");
		Click("Play");
		// Entering a level must leave no music holder behind.
		Assert.Null(Find("MusicHolder"));
	}

	[Fact]
	public void ScoreShowsTheSavedTable()
	{
		FirstStart();
		Click("Back");
		Click("Score");
		Assert.Equal("Ava 175 Cleo 90", TextOf("Name0") + " " + TextOf("Score0") + " " + TextOf("Name2") + " " + TextOf("Score2"));
	}

	[Fact]
	public void AchievementsShowEarnedBadgesAndNameTheClickedOne()
	{
		FirstStart();
		PlayerPrefs.SetString("Achievement0", "ca");
		Click("Back");
		Click("Achievements");
		GameObject[] badges = Find("Achievements").GetComponent<Achievements>().achievements;
		// With the stored value above, exactly badges 0 and 2 of the first ten are expected to be
		// active.
		Assert.Equal(new[] { 0, 2 }, Enumerable.Range(0, 10).Where(i => badges[i].activeInHierarchy));
		Click(badges[2].name);
		Assert.Equal(badges[2].name, TextOf("Caption"));
	}

	[Fact]
	public void MenuButtonsOpenScenesQuitWithSavingAndReset()
	{
		FirstStart();
		Click("Back");
		Click("Score");
		Assert.Equal("Score", Application.loadedLevelName);
		Click("Back");
		// The file is deleted first, so its contents after Quit show that quitting saved the
		// preferences.
		File.Delete("PlayerPrefs.txt");
		Click("Quit");
		Assert.True(Host.Quitted);
		Assert.Contains("Dario", File.ReadAllText("PlayerPrefs.txt"));
		Click("Reset");
		// Reset is expected to delete the saved profile names.
		Assert.False(PlayerPrefs.HasKey("Profile0"));
	}
}
