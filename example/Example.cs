// The engine's part, played from typed commands: builds the levels "start" and "base" in code,
// wiring the scripts of src/ as the scenes would, and feeds touches, waits and contacts to the
// engine stand-in in stubs/. The tests build the same levels through this class.
using System;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;

public static class Example {

	/// <summary>
	/// Screen size comes from the first two arguments only when both are given, else 1280 by 720.
	/// One frame runs after loading so every script has had Start and a first Update before the
	/// first status line.
	/// </summary>
	public static void Main (string[] args) {
		Register (args.Length > 1 ? int.Parse (args [0]) : 1280, args.Length > 1 ? int.Parse (args [1]) : 720);
		Host.Load ("start");
		Host.Frame (0.1f);
		Console.WriteLine (Status ());
		string line;
		while (!Host.ended && (line = Console.ReadLine ()) != null) {
			// An empty line or a missing argument throws IndexOutOfRangeException, and a bad
			// number or unknown command throws FormatException; both print the usage line and skip
			// the status.
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (word [0] == "touch") Touch (Number (word [1]), Number (word [2]));
				else if (word [0] == "wait") Wait (Number (word [1]));
				else if (word [0] != "hit") throw new FormatException ();
				else if (!Hit (word [1])) Console.WriteLine ("nothing here begins with " + word [1] + ": " + string.Join (", ", Host.scene.Select (g => g.name).Distinct ()));
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("commands: touch X Y, wait S, hit NAME");
				continue;
			}
			Console.WriteLine (Status ());
		}
	}

	/// <summary>
	/// Invariant culture reads "0.5" the same on any machine.
	/// </summary>
	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Must run before Host.Load, which throws KeyNotFoundException for an unregistered level name.
	/// </summary>
	public static void Register (int width, int height) {
		Screen.width = width;
		Screen.height = height;
		Host.levels ["start"] = BuildStart;
		Host.levels ["base"] = BuildBase;
	}

	/// <summary>
	/// A touch begins at that screen point for one frame and ends on the next.
	/// </summary>
	public static void Touch (float x, float y) {
		// Add assumes an empty list, since the next step overwrites index 0; the final Clear keeps
		// that true. Each touch lasts two 0.1 s frames.
		Input.touches.Add (new Touch { position = new Vector2 (x, y), phase = TouchPhase.Began });
		Host.Frame (0.1f);
		Input.touches [0] = new Touch { position = new Vector2 (x, y), phase = TouchPhase.Ended };
		Host.Frame (0.1f);
		Input.touches.Clear ();
	}

	public static void Wait (float seconds) {
		// Wait (5.9) runs 59 frames, and Wait (0.25) runs 2 because Math.Round takes 2.5 to the
		// even number. With Time.timeScale 0 the frames still run, with a deltaTime of 0.
		for (int i = 0; i < Math.Round (seconds * 10); i++) Host.Frame (0.1f);
	}

	/// <summary>
	/// The player's collider enters the first object whose name begins with that, then a frame runs.
	/// </summary>
	public static bool Hit (string name) {
		// Scene order decides, so an original wins over its later "(Clone)" copies; prefabs are
		// outside the scene and never match, while inactive objects can.
		GameObject target = Host.scene.FirstOrDefault (g => g.name.StartsWith (name));
		GameObject player = GameObject.Find ("Player");
		if (target == null || player == null) return false;
		// Call passes the controller to any OnTriggerEnter whose parameter type it fits; the frame
		// after it lets Destroy and LoadLevel from the handler take effect before returning.
		target.SendMessage ("OnTriggerEnter", player.GetComponent<CharacterController> (), SendMessageOptions.DontRequireReceiver);
		Host.Frame (0.1f);
		return true;
	}

	/// <summary>
	/// A part reads "-" when its object is missing or destroyed, through Object's implicit bool.
	/// Only x and speed use invariant culture.
	/// </summary>
	public static string Status () {
		GameObject player = GameObject.Find ("Player");
		GameObject lebensanzeige = GameObject.Find ("Lebensanzeige");
		return "level " + Host.level
			+ " | score " + Text ("Score") + " | " + Text ("Highscore")
			+ " | health " + (lebensanzeige ? lebensanzeige.GetComponent<GUITexture> ().texture.name : "-")
			+ " | player " + (player ? "x " + player.transform.position.x.ToString ("0.##", CultureInfo.InvariantCulture)
				+ " speed " + player.GetComponent<Spieler> ().geschwindigkeit.ToString (CultureInfo.InvariantCulture) : "-")
			+ " | time " + Time.timeScale + " | volume " + AudioListener.volume
			+ " | banner " + (BannerClient.banners.Any (b => b.shown) ? "shown" : "hidden")
			+ " | vibrations " + Handheld.vibrations;
	}

	static string Text (string name) {
		GameObject text = GameObject.Find (name);
		return text ? text.GetComponent<GUIText> ().text : "-";
	}

	/// <summary>
	/// Insets are in 1280 by 720 pixels: play spans x 490 to 790 and y 330 to 430, and exit has the
	/// same x with y 180 to 280. GuiScale comes last, so Frame runs it after the buttons in each
	/// frame.
	/// </summary>
	public static void BuildStart () {
		Startbuttons buttons = new GameObject ("Startbuttons").AddComponent<Startbuttons> ();
		buttons.play = Button ("play", 490, 330, 300, 100);
		buttons.exit = Button ("exit", 490, 180, 300, 100);
		buttons.play2 = new Texture2D ("play2");
		new GameObject ("GuiScale").AddComponent<GuiScale> ();
	}

	public static void BuildBase () {
		GameObject player = new GameObject ("Player") { tag = "Player" };
		CharacterController controller = player.AddComponent<CharacterController> ();
		player.AddComponent<Renderer> ();
		player.AddComponent<HealthControllerBar> ();
		Spieler spieler = player.AddComponent<Spieler> ();
		// Spieler.Update reads joystick.isPressed every frame, so this must be wired before the
		// first frame.
		spieler.joystick = Button ("Joystick", 40, 40, 160, 160).gameObject.AddComponent<Joystick> ();

		// Each texture is named like its field, so Status and the tests can tell by name which one
		// shows.
		LebensanzeigeControll lebensanzeige = Button ("Lebensanzeige", 40, 640, 250, 50).gameObject.AddComponent<LebensanzeigeControll> ();
		lebensanzeige.la_5 = new Texture2D ("la_5");
		lebensanzeige.la_4 = new Texture2D ("la_4");
		lebensanzeige.la_3 = new Texture2D ("la_3");
		lebensanzeige.la_2 = new Texture2D ("la_2");
		lebensanzeige.la_1 = new Texture2D ("la_1");
		lebensanzeige.la_0 = new Texture2D ("la_0");

		GUIText score = Label ("Score", 1100);
		score.gameObject.AddComponent<Score> ().scoreAnzeige = score;
		Label ("Highscore", 800).gameObject.AddComponent<Highscore> ();

		PauseMenu pauseMenu = new GameObject ("PauseMenu").AddComponent<PauseMenu> ();
		pauseMenu.pausieren = Button ("pausieren", 1170, 610, 80, 80);
		pauseMenu.pausieren.texture = pauseMenu.pause = new Texture2D ("pause");
		pauseMenu.weiter = new Texture2D ("weiter");
		// The overlay spans the whole 1280 by 720 area, so a touch on quit lands inside it too.
		pauseMenu.pauseoverlay = Button ("pauseoverlay", 0, 0, 1280, 720);
		pauseMenu.quit = Button ("quit", 490, 310, 300, 100);
		pauseMenu.quit2 = new Texture2D ("quit2");
		quitScript quit = pauseMenu.quit.gameObject.AddComponent<quitScript> ();
		quit.quit = pauseMenu.quit;
		quit.quit2 = pauseMenu.quit2;

		LayerParallax hintergrund = new GameObject ("Hintergrund").AddComponent<LayerParallax> ();
		hintergrund.cc = controller;
		hintergrund.speedFactor = 0.5f;

		ZufallsPlattform plattformen = new GameObject ("ZufallsPlattform").AddComponent<ZufallsPlattform> ();
		plattformen.transform.position = new Vector3 (10, 0, 0);
		plattformen.anzahl = 10;
		plattformen.Plattform = Prefab ("Plattform");
		// SendEnergie goes on each food prefab before it is handed over, so Instantiate's
		// component copies carry it; Nichts gets none.
		plattformen.Keule = Prefab ("Keule").AddComponent<SendEnergie> ().gameObject;
		plattformen.Steak = Prefab ("Steak").AddComponent<SendEnergie> ().gameObject;
		plattformen.Thunfisch = Prefab ("Thunfisch").AddComponent<SendEnergie> ().gameObject;
		plattformen.Banane = Prefab ("Banane").AddComponent<SendEnergie> ().gameObject;
		plattformen.Brot = Prefab ("Brot").AddComponent<SendEnergie> ().gameObject;
		plattformen.Erdbeere = Prefab ("Erdbeere").AddComponent<SendEnergie> ().gameObject;
		plattformen.Nichts = Prefab ("Nichts");

		new GameObject ("Hindernis").AddComponent<SendDamageCollider> ();
		new GameObject ("Plus").AddComponent<SendSpeed> ();
		new GameObject ("Abgrund").AddComponent<Herunterfallen> ().transform.position = new Vector3 (0, -30, 0);
		new GameObject ("GuiScale").AddComponent<GuiScale> ();
	}

	static GUITexture Button (string name, float x, float y, float width, float height) {
		GUITexture button = new GameObject (name).AddComponent<GUITexture> ();
		button.pixelInset = new Rect (x, y, width, height);
		button.texture = new Texture2D (name);
		return button;
	}

	static GUIText Label (string name, float x) {
		GUIText text = new GameObject (name).AddComponent<GUIText> ();
		text.pixelOffset = new Vector2 (x, 680);
		text.fontSize = 30;
		return text;
	}

	/// <summary>
	/// A prefab stays out of the scene until it is instantiated.
	/// </summary>
	static GameObject Prefab (string name) {
		// The constructor puts every object into Host.scene, so removal must follow. The object is
		// not destroyed, so Instantiate can still copy it and Host.Load never tears it down.
		GameObject prefab = new GameObject (name);
		Host.scene.Remove (prefab);
		return prefab;
	}
}
