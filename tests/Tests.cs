/*
 * Drives the example host with the same text commands its standard input takes and checks the
 * scene, the statics and the captured console output after each one. Each test loads a level with
 * Example.Load, which builds that level's objects and runs its first frame, so the scripts have
 * started before the first command. Helpers find objects in GameObject.scene by name and read
 * their texts, textures and active flags.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests of this one class run one at a time, each
// from a freshly loaded scene of the example.
public class Tests
{
	private StringWriter output = new StringWriter();

	/// <summary>
	/// Resets the statics that outlive a scene load: the saved ints, the time scale and the audio
	/// pause. Console.SetOut makes all later prints go to this test's own writer.
	/// </summary>
	public Tests ()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Console.SetOut(output);
	}

	/// <summary>
	/// Each Example.Run runs at least one frame, so repeating a command also lets that many frames
	/// pass.
	/// </summary>
	static void Run (string command, int times = 1)
	{
		for (int i = 0; i < times; i++)
			Example.Run(command);
	}

	/// <summary>
	/// Matches hidden objects too, unlike GameObject.Find, so tests can check objects that a script
	/// has hidden.
	/// </summary>
	static GameObject Obj (string name)
	{
		return GameObject.scene.First(o => o.name == name);
	}

	static string TextOf (string name)
	{
		return ((GUIText) Obj(name).GetComponent("GUIText")).text;
	}

	static GUITexture Gui (string name)
	{
		return (GUITexture) Obj(name).GetComponent("GUITexture");
	}

	static string TextureOf (string name)
	{
		return Gui(name).texture.name;
	}

	/// <summary>
	/// loadedLevel is the index of the last loaded name in the build list, so this gives the name
	/// of the current level.
	/// </summary>
	static string Level ()
	{
		return Application.levels[Application.loadedLevel];
	}

	/// <summary>
	/// Names of the active enemies, in the order the level created them.
	/// </summary>
	static string[] Shown ()
	{
		return GameObject.scene.Where(o => o.active && o.tag == "Enemy").Select(o => o.name).ToArray();
	}

	[Fact]
	public void MenuStartsTheAdsAndPlayLoadsTheLevelSelection ()
	{
		Example.Load("MainMenu");
		Assert.Contains("AppLovin SetSdkKey YOUR_APPLOVIN_SDK_KEY\nAppLovin InitializeSdk\nAppLovin LoadRewardedInterstitial\nCalling CB\nChartboost showInterstitial\n", output.ToString());
		// Sent alone with no frame and no OnMouseUp, so the pressed texture and the click sound
		// can be seen before release.
		Obj("Play").SendMessage("OnMouseDown");
		Assert.Equal("playPressed", TextureOf("Play"));
		Assert.Contains("PlayOneShot click", output.ToString());
		// Kept before the click, because the SceneSelection load clears the scene and Obj("Play")
		// would then find nothing.
		GUITexture button = Gui("Play");
		Run("click Play");
		Assert.Equal("play", button.texture.name);
		Assert.Equal("SceneSelection", Level());
		Example.Load("MainMenu");
		// On the menu, escape ends the loop: Quit sets isPlaying to false.
		Run("key escape");
		Assert.False(Application.isPlaying);
	}

	[Theory]
	[InlineData("More", "Chartboost showMoreApps")]
	[InlineData("Rate", "OpenURL https://play.google.com/store/apps/details?id=com.example.shootoutcommando")]
	public void MoreShowsMoreAppsAndRateOpensTheStorePage (string button, string opened)
	{
		Example.Load("MainMenu");
		Run("click " + button);
		Assert.Equal(button.ToLower(), TextureOf(button));
		Assert.Contains(opened, output.ToString());
	}

	[Fact]
	public void OurAdOpensItsStorePageAndShowsAdmob ()
	{
		Example.Load("MainMenu");
		Run("click OurAd");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.football&hl=en", output.ToString());
		Assert.False(Obj("OurAd").active);
		Assert.True(Obj("admob").active);
	}

	[Fact]
	public void SoundMutesAndResumesAndFollowsPauseOnStart ()
	{
		Example.Load("MainMenu");
		Run("click Sound");
		Assert.True(AudioListener.pause);
		Assert.Equal("MUTE", TextureOf("Sound"));
		Example.Load("MainMenu");
		Assert.Equal("MUTE", TextureOf("Sound"));
		Run("click Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal("SPEAKER", TextureOf("Sound"));
	}

	[Fact]
	public void SwipeAndReleaseLoadTheChosenLevel ()
	{
		Example.Load("SceneSelection");
		// swipe -100 presses at x 400 and lifts at 300; SwipeControl gets drag -100, and 0 -
		// Sign(-100) sets currentValue to 1, which is level2.
		Run("swipe -100");
		GUITexture button = Gui("Levels");
		Run("click Levels");
		Assert.Equal("levels", button.texture.name);
		Assert.Equal("level2", Level());
	}

	[Fact]
	public void LockedLevelOpensThePopupStaysLockedAfterNoAndLoadsAfterYes ()
	{
		Example.Load("SceneSelection");
		// Fourteen swipes reach currentValue 14, the clamp's top, which is level15.
		Run("swipe -100", 14);
		Run("click Levels");
		Assert.True(Obj("Popup").active);
		// Asserts that a swipe made while the popup is open leaves the choice at 14.
		Run("swipe 100");
		Assert.Equal(14, ((SwipeControl) Obj("Levels").GetComponent("SwipeControl")).currentValue);
		Run("send Levels OnNo");
		Assert.False(Obj("Popup").active);
		Run("click Levels");
		Assert.Equal("SceneSelection", Level());
		Run("send Levels OnYes");
		Assert.False(Obj("Popup").active);
		Assert.Equal(1, PlayerPrefs.GetInt("lockCnt14"));
		Assert.Contains("AppLovin ShowRewardedInterstitial", output.ToString());
		Run("click Levels");
		Assert.Equal("level15", Level());
	}

	[Fact]
	public void HitScoresCountsAndKeepsTheHighScore ()
	{
		Example.Load("level1");
		// Enemy0 stands at 100,300 with a 100 by 100 box, so this tap is inside it; a tap at
		// 700,50 misses, since it is 250 below Enemy4's centre.
		Run("tap 100 300");
		Assert.Equal("shootGun", TextureOf("Gun"));
		Assert.Equal(1, ((Animator) Obj("Enemy0").GetComponent("Animator")).GetInteger("Hurt"));
		Run("wait 1");
		Assert.Equal("gun", TextureOf("Gun"));
		Assert.Equal(new[] { "100", "1", "1", "100", "14", "100" }, new[] { "Score", "Kills", "Shots", "Accuracy", "Bullets", "HighScore" }.Select(TextOf));
		Assert.Equal(100, PlayerPrefs.GetInt("highScore1"));
		Run("key escape");
		Assert.Equal("SceneSelection", Level());
	}

	[Fact]
	public void MissesCountAsShotsAndTheHighScoreKeepsTheBestOfItsLevel ()
	{
		Example.Load("level1");
		// The first load scores 200 on level1; the reload keeps that high score while a miss and a
		// hit give 1 kill in 2 shots, which is 50 accuracy.
		Run("tap 100 300", 2);
		Example.Load("level1");
		Run("tap 700 50");
		Run("tap 100 300");
		Run("wait 2");
		Assert.Equal(new[] { "100", "1", "2", "50", "13", "200" }, new[] { "Score", "Kills", "Shots", "Accuracy", "Bullets", "HighScore" }.Select(TextOf));
	}

	[Fact]
	public void TheFifteenthShotReloadsAndTapsWhileReloadingFireNothing ()
	{
		Example.Load("level1");
		Run("tap 700 50", 15);
		Run("tap 700 50");
		Assert.Equal("15", TextOf("Shots"));
		Move1 gun = (Move1) Obj("Gun").GetComponent("Move1");
		Assert.Equal(-1, gun.bullets);
		Run("wait 10");
		Assert.Equal(15, gun.bullets);
		Assert.Equal("gun", TextureOf("Gun"));
		Run("tap 700 50");
		Assert.Equal("16", TextOf("Shots"));
	}

	[Fact]
	public void CursorFollowsTheFingerWithinItsBounds ()
	{
		Example.Load("level1");
		Run("tap 400 10");
		// The expected x is the tap's share of the 800-pixel screen width: 400 gives 0.5 and 200
		// gives 0.25.
		Assert.Equal(new Vector3(0.5f, 0.09f, 10), Obj("Cursor").transform.position);
		Run("tap 200 470");
		Assert.Equal(new Vector3(0.25f, 0.94f, 10), Obj("Cursor").transform.position);
	}

	[Fact]
	public void SingleEnemyWaveShowsTheNextEnemyAndItsShotsEndTheGame ()
	{
		Example.Load("level1");
		// Moved away so the assert shows that the controller puts the next enemy at its own slot,
		// xPos[2], yPos[2].
		Obj("Enemy2").transform.position = new Vector3();
		Run("send Enemy0 DestroyObject");
		Assert.Equal(new[] { "Enemy2" }, Shown());
		Assert.Equal(new Vector3(400, 300, 0), Obj("Enemy2").transform.position);
		Run("send Enemy2 ShootSound");
		// One shot takes 5 health; 20 shots in all take the full 100, which ends the game.
		Assert.Equal("95", TextOf("Health"));
		Run("send Enemy2 ShootSound", 19);
		Assert.True(Obj("GameOver").active);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void SingleEnemyPatternRunsThroughAllItsEntries ()
	{
		Example.Load("level1");
		for (int i = 0; i < 36; i++)
			Run("send " + Shown()[0] + " DestroyObject");
		Assert.Equal(new[] { "Enemy1" }, Shown());
		Run("send Enemy1 DestroyObject");
		Assert.Equal(new[] { "Enemy2" }, Shown());
	}

	[Fact]
	public void DualEnemyWaveShootsMovesAndEndsTheGame ()
	{
		Example.Load("level2");
		Run("send Enemy0 SetXYPos");
		Assert.Equal(new Vector3(150, 300, 0), Obj("Enemy0").transform.position);
		Assert.Contains("PlayOneShot death", output.ToString());
		Run("send Enemy0 DestroyObject");
		Assert.Equal(new[] { "Enemy1" }, Shown());
		Run("send Enemy1 DestroyObject");
		Assert.Equal(new[] { "Enemy2", "Enemy4" }, Shown());
		Run("send Enemy2 ShootSound");
		Assert.Contains("PlayOneShot fire", output.ToString());
		Assert.Equal("95", TextOf("Health"));
		Run("send Enemy4 ShootSound", 19);
		Assert.Equal("0", TextOf("Health"));
		Assert.True(Obj("GameOver").active);
		Assert.Equal("gameOver", TextureOf("GameOver"));
		Assert.False(Obj("Gun").active || Obj("Cursor").active);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("AppLovin ShowInterstitial", output.ToString());
	}

	[Fact]
	public void GameClearShowsAbove2000PointsOnly ()
	{
		Example.Load("level2");
		Move1.score = 2000;
		// With a score of exactly 2000 the game-over image stays, and 2001 switches it to
		// gameClear.
		Run("send Enemy0 ShootSound", 20);
		Assert.Equal("gameOver", TextureOf("GameOver"));
		Example.Load("level2");
		Move1.score = 2001;
		Run("send Enemy0 ShootSound", 20);
		Assert.Equal("gameClear", TextureOf("GameOver"));
	}

	[Fact]
	public void MenuLetsTimeRunAndLoadsTheMainMenu ()
	{
		Example.Load("level1");
		Time.timeScale = 0;
		GUITexture button = Gui("Menu");
		Run("click Menu");
		Assert.Equal("menu", button.texture.name);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MainMenu", Level());
	}

	[Fact]
	public void ReplayReloadsTheLevelAndResetsHealthAndScore ()
	{
		Example.Load("level3");
		Time.timeScale = 0;
		// Starts from spent health and a nonzero score, so the assert after the replay shows both
		// values going back to 100 and 0.
		Enemy.health = EnemyDual.health = 10;
		Move1.score = 700;
		GUITexture button = Gui("Replay");
		Run("click Replay");
		Assert.Equal("replay", button.texture.name);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("level3", Level());
		Run("wait 1");
		Assert.Equal(new[] { 100, 100, 0 }, new[] { Enemy.health, EnemyDual.health, Move1.score });
	}
}
