/*
 * Checks the Level scene's gameplay through what the stubs expose: which variant is active,
 * Rigidbody2D velocities, AudioSource and Animator flags, PlayerPrefs values and which panels can
 * be found. Collisions are made with Host.Touch, which sends OnTriggerEnter2D to both objects,
 * since no physics runs. A null result from Find marks a panel or object that is hidden or gone.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Player;

public class LevelTests
{
	[Fact]
	public void LevelPicksOneVariantScrollsAndSpawnsFasterObstaclesThatAreRemoved()
	{
		Play();
		Assert.Single(Find("Level").GetComponent<Level>().level, variant => variant.activeInHierarchy);
		Assert.True(Find("Level").GetComponent<AudioSource>().isPlaying);
		Material background = Find("Background").GetComponent<Tiling>().m;
		float offset = background.mainTextureOffset.x;
		Wait(5);
		Assert.NotEqual(offset, background.mainTextureOffset.x);
		GameObject rock = Find("Rock(Clone)");
		Assert.InRange(rock.transform.localScale.y, 0.5f, 1.5f);
		float speed = rock.GetComponent<Rigidbody2D>().velocity.x;
		Wait(0.5f);
		Assert.True(rock.GetComponent<Rigidbody2D>().velocity.x < speed);
		Host.Touch(Find("Destructor"), rock);
		// The rock reads as null straight after the touch because the stub destroys at once and
		// compares a destroyed object equal to null.
		Assert.True(rock == null);
	}

	[Fact]
	public void JumpOnlyFromTheGround()
	{
		Play();
		GameObject fred = Find("Fred");
		Rigidbody2D body = fred.GetComponent<Rigidbody2D>();
		Host.PressMouse();
		Wait(0.1f);
		// One press adds 10 to the upward velocity, and the space press in the air leaves it at
		// 10. After Fred touches Ground, a second jump brings it to 20, since no gravity acts in
		// the stubs.
		Assert.Equal(10, body.velocity.y);
		Assert.True(fred.GetComponent<AudioSource>().isPlaying);
		Host.PressKey("space");
		Wait(0.1f);
		Assert.Equal(10, body.velocity.y);
		Host.Touch(fred, Find("Ground"));
		Host.PressKey("space");
		Wait(0.1f);
		Assert.Equal(20, body.velocity.y);
	}

	[Fact]
	public void EachRunScoresOnlyItsOwnSeconds()
	{
		Play();
		Wait(3 + 5.5f);
		Host.Touch(Find("Rock(Clone)"), Find("Fred"));
		Wait(2.1f);
		// With the 3 s run-up left out, 5.5 s of running scores 5, and the retried run's 2.5 s
		// scores 2.
		Assert.Equal("5", TextOf("Points"));
		Click("Retry");
		Wait(3 + 2.5f);
		Host.Touch(Find("Rock(Clone)"), Find("Fred"));
		Wait(2.1f);
		Assert.Equal("2", TextOf("Points"));
	}

	[Fact]
	public void HighScoreTableMovesABetterTotalUpWithItsName()
	{
		Play();
		PlayerPrefs.SetString("Profile0", "Zoe");
		Timer timer = Find("Timer").GetComponent<Timer>();
		string Table() => string.Join(", ", Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetString("score" + i + "name") + " " + PlayerPrefs.GetFloat("score" + i)));
		Container.inst.lastPoints = 150;
		timer.setHighScore();
		// 150 slots in between 175 and 130. 200 goes to the top and pushes 130 off, while 100
		// beats no row and leaves the table as it was. Each new entry takes the name stored for
		// Profile0.
		Assert.Equal("Ava 175, Zoe 150, Bruno 130", Table());
		Container.inst.lastPoints = 200;
		timer.setHighScore();
		Assert.Equal("Zoe 200, Ava 175, Zoe 150", Table());
		Container.inst.lastPoints = 100;
		timer.setHighScore();
		Assert.Equal("Zoe 200, Ava 175, Zoe 150", Table());
	}

	[Fact]
	public void ObstacleKillsFredAndGameOverShowsThePoints()
	{
		Play();
		Wait(5.5f);
		Host.Touch(Find("Rock(Clone)"), Find("Fred"));
		Assert.Null(Find("Fred"));
		Assert.NotNull(Find("FredDeath(Clone)"));
		Assert.True(Tiling.stop);
		Wait(1.9f);
		// The game-over panel appears between 1.9 and 2.1 s after the hit.
		Assert.Null(Find("OverUI"));
		Wait(0.2f);
		Assert.Null(Find("LevelUI"));
		Assert.Equal("2", TextOf("Points"));
	}

	[Fact]
	public void GateFinishesTheLevel()
	{
		Play();
		Wait(3.5f);
		Host.Touch(Find("Gate"), Find("Fred"));
		Assert.Null(Find("Fred"));
		Assert.NotNull(Find("FredFinish(Clone)"));
		Assert.True(Find("Gate").GetComponent<Animator>().GetBool("Opening"));
		Assert.True(Tiling.stop);
		Assert.Null(Find("LevelUI"));
		Assert.NotNull(Find("ComplUI"));
	}

	[Fact]
	public void StarAddsItsBadgeToTheSelectedProfile()
	{
		Play();
		GameObject star = Find("Star");
		string badge = star.GetComponent<NewAchievement>().achName;
		Object.Instantiate(star, star.transform.position, Quaternion.identity).GetComponent<NewAchievement>().achName = "j";
		Wait(0.1f);
		Host.Touch(star, Find("Fred"));
		Assert.Equal(badge, PlayerPrefs.GetString("Achievement0"));
		Assert.Null(Find("Star"));
		Host.Touch(Find("Star(Clone)"), Find("Fred"));
		Assert.Equal(badge + "j", PlayerPrefs.GetString("Achievement0"));
	}

	[Fact]
	public void EarnedBadgeIsNotOfferedAgain()
	{
		FirstStart();
		PlayerPrefs.SetString("Achievement0", "ab");
		Click("Back");
		Click("Play");
		Assert.Null(Find("Star"));
	}

	[Fact]
	public void PauseFreezesAndResumesButNotDuringTheRunUp()
	{
		Play();
		Click("Pause");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Null(Find("PauseUI"));
		Wait(3);
		Click("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("PauseUI"));
		Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("LevelUI"));
	}
}
