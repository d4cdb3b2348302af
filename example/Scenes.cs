// The game's scenes as the editor would hold them, built in code: objects, components, field
// values, and buttons wired as their OnClick lists would be.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Each builder is stored under the name that loadLevel strings and Host.Launch use; a name not
	/// registered here has no builder to load.
	/// </summary>
	public static void Register()
	{
		Host.Register("Intro", IntroScene);
		Host.Register("MainMenu", MainMenuScene);
		Host.Register("Profile", ProfileScene);
		Host.Register("Settings", SettingsScene);
		Host.Register("Score", ScoreScene);
		Host.Register("Achievements", AchievementsScene);
		Host.Register("Level", LevelScene);
	}

	/// <summary>
	/// A new GameObject starts at the root, and setting a parent moves it under that parent. An
	/// object made inactive here keeps its components asleep until it is activated, because
	/// Host.Frame wakes only active ones.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static GameObject MakeButton(string name, Action onClick, GameObject parent = null)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<Button>().onClick.AddListener(onClick);
		return o;
	}

	/// <summary>
	/// Adds a root Back button that returns to MainMenu; the profile, settings, score and
	/// achievements scenes each end with one.
	/// </summary>
	static void Back()
	{
		LevelLoader loader = Make("Back").AddComponent<LevelLoader>();
		loader.gameObject.AddComponent<Button>().onClick.AddListener(() => loader.loadLevel("MainMenu"));
	}

	static void IntroScene()
	{
		GameObject splash = Make("Splash");
		splash.AddComponent<Image>();
		splash.AddComponent<Intro>();
		Make("AdsManager").AddComponent<AdsManager>();
	}

	static void MainMenuScene()
	{
		Make("ProfileLoader").AddComponent<ProfileLoader>();
		GameObject music = Make("MusicHolder");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicHolder>();
		LevelLoader loader = Make("LevelLoader").AddComponent<LevelLoader>();
		MakeButton("Play", () => loader.loadLevel("Level"));
		// The foreach variable is fresh on each pass, so each button's lambda loads its own scene
		// name.
		foreach (string scene in new[] { "Profile", "Settings", "Score", "Achievements" })
			MakeButton(scene, () => loader.loadLevel(scene));
		MakeButton("Quit", loader.Exit);
		MakeButton("Reset", loader.DeletePrefs);
	}

	static void ProfileScene()
	{
		GameObject profiles = Make("Profiles");
		Profile profile = profiles.AddComponent<Profile>();
		for (int i = 0; i < 4; i++)
		{
			// The copy is needed because the lambda would otherwise share i, and every entry would
			// pass 4 once the loop ends.
			int number = i;
			GameObject entry = MakeButton("Profile" + i, () => profile.setLastProfile(number), profiles);
			entry.AddComponent<Toggle>();
			Make("Name" + i, entry).AddComponent<Text>();
		}
		GameObject edit = Make("Edit");
		SetName setName = edit.AddComponent<SetName>();
		edit.AddComponent<Button>().onClick.AddListener(setName.editName);
		// The on-screen keyboard starts hidden under an inactive root; its Name field, 26 letter
		// keys, Backspace and Enter become active only with it.
		GameObject keyboardUI = Make("KeyboardUI", null, false);
		InputField field = Make("Name", keyboardUI).AddComponent<InputField>();
		GameObject keys = Make("Keys", keyboardUI);
		keys.AddComponent<Keyboard>().field = field;
		for (char letter = 'A'; letter <= 'Z'; letter++)
			Make("Label", MakeButton(letter.ToString(), null, keys)).AddComponent<Text>();
		KeyBackspace backspace = Make("Backspace", keyboardUI).AddComponent<KeyBackspace>();
		backspace.field = field;
		backspace.gameObject.AddComponent<Button>().onClick.AddListener(backspace.OnClick);
		MakeButton("Enter", () => setName.confirmName(field), keyboardUI);
		// These references are set after AddComponent but before any frame runs, so SetName
		// already holds them when Host.Frame first wakes it.
		setName.profileUI = profiles;
		setName.keyboardUI = keyboardUI;
		setName.edit = edit;
		Back();
	}

	static void SettingsScene()
	{
		// Each setting gets a holder carrying Settings with its name, and a child named Music or
		// SFX with a Text and a Button; no listener is added here.
		foreach (string setting in new[] { "Music", "SFX" })
		{
			GameObject holder = Make(setting + "Setting");
			holder.AddComponent<Settings>().setting = setting;
			GameObject button = Make(setting, holder);
			button.AddComponent<Text>();
			button.AddComponent<Button>();
		}
		Back();
	}

	static void ScoreScene()
	{
		for (int i = 0; i < 3; i++)
		{
			// Three rows with ids 0 to 2, each with a name entry and a score entry; the key is
			// passed with its {0} placeholder and the id separately.
			ScoreText("Name" + i, "score{0}name", Score.ValueType.String, i);
			ScoreText("Score" + i, "score{0}", Score.ValueType.Float, i);
		}
		Back();
	}

	static void ScoreText(string name, string key, Score.ValueType type, int id)
	{
		Score score = Make(name).AddComponent<Score>();
		score.key = key;
		score.returnType = type;
		score.id = id;
		score.gameObject.AddComponent<Text>();
	}

	static readonly string[] Badges = { "Rookie", "Jumper", "Runner", "Sprinter", "Explorer", "Collector", "Survivor", "Veteran", "Champion", "Legend" };

	static void AchievementsScene()
	{
		Text caption = Make("Caption").AddComponent<Text>();
		Achievements achievements = Make("Achievements").AddComponent<Achievements>();
		// The array follows Badges order, and each badge starts inactive under the Achievements
		// object, with one caption Text shared by all ten.
		achievements.achievements = new GameObject[Badges.Length];
		for (int i = 0; i < Badges.Length; i++)
		{
			GameObject badge = achievements.achievements[i] = Make(Badges[i], achievements.gameObject, false);
			badge.AddComponent<Button>();
			badge.AddComponent<AchiName>().text = caption;
		}
		Back();
	}

	static void LevelScene()
	{
		GameObject level = Make("Level");
		level.AddComponent<AudioSource>();
		Level variants = level.AddComponent<Level>();
		variants.level = new GameObject[2];
		// Both variants start inactive. The star in Level1 carries badge a and the one in Level2
		// carries b, each taken one letter at a time from "ab".
		for (int i = 0; i < 2; i++)
		{
			variants.level[i] = Make("Level" + (i + 1), level, false);
			GameObject star = Make("Star", variants.level[i]);
			star.AddComponent<Collider2D>();
			NewAchievement achievement = star.AddComponent<NewAchievement>();
			achievement.tags = "Player";
			achievement.achName = "ab".Substring(i, 1);
		}

		Tiling tiling = Make("Background").AddComponent<Tiling>();
		tiling.repeatTime = 4;
		tiling.m = new Material();

		GameObject fred = Make("Fred");
		fred.tag = "Player";
		fred.AddComponent<Rigidbody2D>();
		fred.AddComponent<Animator>();
		fred.AddComponent<AudioSource>();
		fred.AddComponent<Collider2D>();
		fred.AddComponent<Jumping>();
		Make("Ground").AddComponent<Collider2D>();

		// Templates sit under an inactive root, so they never wake or update. Instantiate copies
		// become roots that keep their own active flag, so clones of Rock do run.
		GameObject prefabs = Make("Prefabs", null, false);
		GameObject fredDeath = Make("FredDeath", prefabs), fredFinish = Make("FredFinish", prefabs);
		GameObject rock = Make("Rock", prefabs);
		rock.tag = "Obstacle";
		rock.AddComponent<Collider2D>();
		rock.AddComponent<Rigidbody2D>();
		Movement movement = rock.AddComponent<Movement>();
		// Speed and acc both point left, so a rock's x velocity grows more negative over time, as
		// LevelTests expects.
		movement.speed = new Vector2(-6, 0);
		movement.acc = new Vector2(-0.2f, 0);
		Scaling scaling = rock.AddComponent<Scaling>();
		// X and Y get a range of 0.5 to 1.5, and Z a range of exactly 1.
		scaling.minSizeX = scaling.minSizeY = 0.5f;
		scaling.maxSizeX = scaling.maxSizeY = 1.5f;
		scaling.minSizeZ = scaling.maxSizeZ = 1;
		CollisionTrigger trigger = rock.AddComponent<CollisionTrigger>();
		trigger.tags = new List<string> { "Player" };
		trigger.fredDeath = fredDeath;

		Spawner spawner = Make("Spawner").AddComponent<Spawner>();
		spawner.objects = new[] { rock };
		spawner.minimumDelay = 1;
		spawner.maximumDelay = 3;
		spawner.positionX = 10;
		GameObject destructor = Make("Destructor");
		destructor.AddComponent<Collider2D>();
		destructor.AddComponent<Destructor>().tags = new List<string> { "Obstacle" };

		GameObject levelUI = Make("LevelUI");
		// The pause, game-over and completion panels start hidden; Finish, UIover and Pause
		// receive them along with LevelUI.
		GameObject pauseUI = Make("PauseUI", null, false), overUI = Make("OverUI", null, false), complUI = Make("ComplUI", null, false);
		GameObject gate = Make("Gate");
		gate.AddComponent<Collider2D>();
		gate.AddComponent<Animator>();
		Finish finish = gate.AddComponent<Finish>();
		finish.tags = new List<string> { "Player" };
		finish.fredFinish = fredFinish;
		finish.uiLevel = levelUI;
		finish.uiCompl = complUI;

		GameObject run = Make("Run"), excl = Make("Excl");
		run.AddComponent<Animator>();
		excl.AddComponent<Animator>();
		Timer timer = Make("Timer", levelUI).AddComponent<Timer>();
		timer.gameObject.AddComponent<Text>();
		timer.delayTime = 1;
		timer.runObj = run;
		timer.exclObj = excl;

		GameObject game = Make("Game");
		UIover over = game.AddComponent<UIover>();
		over.uiOver = overUI;
		over.uiLevel = levelUI;
		Pause pause = game.AddComponent<Pause>();
		pause.uiPause = pauseUI;
		pause.uiLevel = levelUI;
		LevelLoader loader = game.AddComponent<LevelLoader>();
		MakeButton("Pause", pause.PauseTime, levelUI);
		MakeButton("Resume", pause.PauseTime, pauseUI);
		over.text = Make("Points", overUI).AddComponent<Text>();
		MakeButton("Retry", () => loader.loadLevel("Level"), overUI);
		// Each panel gets its own button named Menu; Find returns the first active one, so only
		// the shown panel's button is reachable by name.
		foreach (GameObject ui in new[] { pauseUI, overUI, complUI })
			MakeButton("Menu", () => loader.loadLevel("MainMenu"), ui);
	}
}
