/*
 * Builds levels through Example.Register and Host.Load, drives them with Example.Touch, Wait and
 * Hit, and checks the state left in Host, the GUI objects, PlayerPrefs, Handheld and
 * BannerClient.banners. That state is static and outlives each test, so parallel runs are disabled
 * and each test resets or records what it reads. Load resets Time.timeScale, tests set "High
 * Score" or take the vibration count as a baseline, and banners are read with Last because earlier
 * ones can stay listed.
 */
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test builds a level with the example's code and runs frames through the engine stand-in.
/// </summary>
public class GameTests {

	/// <summary>
	/// Resets timeScale because a test that ends paused would leave every later frame with a
	/// deltaTime of 0; the frame lets Start run before asserting. Host.ended is not reset here, so
	/// the first test clears it itself.
	/// </summary>
	static void Load (string level, int width = 1280, int height = 720) {
		Time.timeScale = 1;
		Example.Register (width, height);
		Host.Load (level);
		Host.Frame (0.1f);
	}

	static GameObject Player { get { return GameObject.Find ("Player"); } }

	static LebensanzeigeControll Lebensanzeige { get { return GameObject.Find ("Lebensanzeige").GetComponent<LebensanzeigeControll> (); } }

	static string HealthTexture { get { return GameObject.Find ("Lebensanzeige").GetComponent<GUITexture> ().texture.name; } }

	/// <summary>
	/// Prefabs are outside Host.scene, so this finds a clone; First throws if none is left.
	/// </summary>
	static GameObject Food { get { return Host.scene.First (g => g.GetComponent<SendEnergie> () != null); } }

	[Fact]
	public void TitleShowsTheBannerAndItsButtonsPlayAndQuit () {
		Host.ended = false;
		Load ("start");
		BannerClient banner = BannerClient.banners.Last ();
		Assert.True (banner.loaded && banner.shown);
		Assert.Equal ((250, 50), (banner.adSize.width, banner.adSize.height));

		Example.Touch (100, 100);
		Assert.Equal ("start", Host.level);
		Assert.True (banner.shown);
		Assert.False (Host.ended);

		Example.Touch (640, 380);
		Assert.Equal ("base", Host.level);
		Assert.False (banner.shown);

		Load ("start");
		Example.Touch (640, 230);
		Assert.True (Host.ended);

		Load ("start", 2560, 1440);
		Assert.Equal ((500, 100), (BannerClient.banners.Last ().adSize.width, BannerClient.banners.Last ().adSize.height));
	}

	[Fact]
	public void GuiScaleScalesTexturesByTheKeptAspectAndTextsByTheScreen () {
		Screen.width = 1920;
		Screen.height = 1200;
		Host.levels ["gui"] = () => {
			new GameObject ("Bild").AddComponent<GUITexture> ().pixelInset = new Rect (10, 20, 100, 50);
			GUIText text = new GameObject ("Text").AddComponent<GUIText> ();
			text.pixelOffset = new Vector2 (10, 72);
			text.fontSize = 20;
			new GameObject ("GuiScale").AddComponent<GuiScale> ();
		};
		Host.Load ("gui");
		Host.Frame (0.1f);

		Rect inset = GameObject.Find ("Bild").GetComponent<GUITexture> ().pixelInset;
		Assert.Equal (new[] { 15f, 30f, 150f, 75f }, new[] { inset.x, inset.y, inset.width, inset.height });
		GUIText scaled = GameObject.Find ("Text").GetComponent<GUIText> ();
		Assert.Equal (15f, scaled.pixelOffset.x);
		Assert.Equal (120f, scaled.pixelOffset.y, 3);
		Assert.Equal (30, scaled.fontSize);
	}

	[Fact]
	public void PlatformsEachCarryAnItemFourAboveAndGoRight () {
		Load ("base");
		GameObject[] clones = Host.scene.Where (g => g.name.EndsWith ("(Clone)")).ToArray ();
		Assert.Equal (2 * GameObject.Find ("ZufallsPlattform").GetComponent<ZufallsPlattform> ().anzahl, clones.Length);
		for (int i = 0; i < clones.Length; i += 2) {
			Vector3 platform = clones [i].transform.position, item = clones [i + 1].transform.position;
			Assert.Equal ("Plattform(Clone)", clones [i].name);
			Assert.Equal ((platform.x, platform.y + 4), (item.x, item.y));
			if (i > 0) Assert.True (platform.x > clones [i - 2].transform.position.x);
		}
	}

	[Fact]
	public void PlayerRunsJumpsOnTheJoystickAndDrivesTheBackground () {
		Load ("base");
		float x = Player.transform.position.x, hintergrund = GameObject.Find ("Hintergrund").transform.position.x;
		Example.Wait (1);
		Assert.Equal (x + 5, Player.transform.position.x, 3);
		Assert.Equal (hintergrund + 0.5f * 5, GameObject.Find ("Hintergrund").transform.position.x, 3);

		float y = Player.transform.position.y;
		Example.Touch (120, 120);
		Assert.True (Player.transform.position.y > y);
	}

	[Fact]
	public void FoodScoresSpeedsUpHealsBelowFiveAndGoes () {
		PlayerPrefs.SetInt ("High Score", 0);
		Load ("base");
		GameObject food = Food;
		Example.Hit (food.name);
		Assert.Equal ("1", GameObject.Find ("Score").GetComponent<GUIText> ().text);
		Assert.Equal (1, PlayerPrefs.GetInt ("High Score"));
		Assert.Equal (6, Player.GetComponent<Spieler> ().geschwindigkeit);
		Assert.Equal (5, Lebensanzeige.health);
		Assert.False (food);

		Lebensanzeige.health = 3;
		Example.Hit (Food.name);
		Assert.Equal (4, Lebensanzeige.health);
	}

	[Fact]
	public void ObstacleTakesOneHealthBlinksAndTheFifthDestroysThePlayer () {
		Load ("base");
		GameObject player = Player;
		for (int i = 0; i < 4; i++) Object.Instantiate (GameObject.Find ("Hindernis"), new Vector3 (), Quaternion.identity);
		Example.Hit ("Hindernis");
		Host.Frame (0.1f);
		Assert.Equal ("la_4", HealthTexture);
		Assert.False (player.GetComponent<Renderer> ().enabled);
		Example.Wait (1);
		Assert.True (player.GetComponent<Renderer> ().enabled);

		Lebensanzeige.health = 10;
		for (int i = 0; i < 3; i++) Example.Hit ("Hindernis");
		Assert.True (player);
		Example.Hit ("Hindernis");
		Assert.False (player);
		Assert.Null (Player);
	}

	[Fact]
	public void PlusSpeedsUpOnEachEntryAndStays () {
		Load ("base");
		Example.Hit ("Plus");
		Example.Hit ("Plus");
		Assert.Equal (15, Player.GetComponent<Spieler> ().geschwindigkeit);
		Assert.True (GameObject.Find ("Plus"));
	}

	[Fact]
	public void HealthDrainsEverySixSecondsButNotWhilePausedAndRestartsAtZero () {
		Load ("base");
		Example.Wait (5.9f);
		Assert.Equal ("la_5", HealthTexture);
		Example.Wait (0.2f);
		Assert.Equal ("la_4", HealthTexture);

		Example.Touch (1210, 650);
		Example.Wait (12);
		Assert.Equal (4, Lebensanzeige.health);
		Example.Touch (1210, 650);

		LebensanzeigeControll old = Lebensanzeige;
		int vibrations = Handheld.vibrations;
		old.health = 1;
		Example.Wait (6);
		Assert.Equal (vibrations + 1, Handheld.vibrations);
		Assert.False (old);
		Assert.Equal (5, Lebensanzeige.health);
	}

	[Fact]
	public void HighscoreSavesANewBestAndKeepsAHigherOne () {
		PlayerPrefs.SetInt ("High Score", 0);
		Load ("base");
		Example.Hit (Food.name);
		Load ("base");
		Assert.Equal ("Highscore: 1", GameObject.Find ("Highscore").GetComponent<GUIText> ().text);

		PlayerPrefs.SetInt ("High Score", 3);
		Load ("base");
		Example.Hit (Food.name);
		Assert.Equal (3, PlayerPrefs.GetInt ("High Score"));
	}

	[Fact]
	public void FallingVibratesDestroysThePlayerAndRestarts () {
		Load ("base");
		GameObject player = Player;
		int vibrations = Handheld.vibrations;
		Example.Hit ("Abgrund");
		Assert.Equal (vibrations + 1, Handheld.vibrations);
		Assert.False (player);
		Assert.Equal ("base", Host.level);
		Assert.True (Player);
	}

	[Fact]
	public void PauseStopsTimeMutesAndShowsTheMenuAndQuitLeavesForTheTitle () {
		Load ("base");
		BannerClient banner = BannerClient.banners.Last ();
		PauseMenu menu = GameObject.Find ("PauseMenu").GetComponent<PauseMenu> ();
		GUITexture quit = menu.quit, overlay = menu.pauseoverlay;
		Example.Touch (1210, 650);
		Assert.Equal ((0f, 0f, true, true, true), (Time.timeScale, AudioListener.volume, banner.shown, quit.active, overlay.active));
		Example.Touch (1210, 650);
		Assert.Equal ((1f, 1f, false, false, false), (Time.timeScale, AudioListener.volume, banner.shown, quit.active, overlay.active));

		Example.Touch (1210, 650);
		Example.Touch (640, 360);
		Assert.Equal ("start", Host.level);
		Assert.Equal (1, Time.timeScale);
		Assert.DoesNotContain (banner, BannerClient.banners);
	}
}
