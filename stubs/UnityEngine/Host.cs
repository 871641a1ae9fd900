// Stand-in for the Unity engine's device, time and level services, and for the engine's frame
// loop: not Unity. The host (example/) sets the screen and the touches, registers its levels as
// code that builds them, and runs the frames through Host.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Input {
		public static List<Touch> touches = new List<Touch> ();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index) {
			return touches [index];
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Handheld {
		public static int vibrations;

		public static void Vibrate () {
			vibrations++;
		}
	}

	/// <summary>
	/// Kept in memory for the run; an unset key reads 0.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void Save () {
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		/// <summary>
		/// min and max are both included.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (max - min) * (float)(random.Next (int.MaxValue) / (double)(int.MaxValue - 1));
		}
	}

	public static class Application {
		public static void LoadLevel (string name) {
			Host.pendingLevel = name;
		}

		public static void Quit () {
			Host.ended = true;
		}
	}

	public static class Host {
		/// <summary>
		/// The levels by name, each as the code that builds it.
		/// </summary>
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static List<GameObject> scene = new List<GameObject> ();
		public static string level;
		public static bool ended;
		internal static string pendingLevel;
		internal static List<Object> destroying = new List<Object> ();
		static List<Routine> routines = new List<Routine> ();
		static double time;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		/// <summary>
		/// Destroys every object of the scene and builds the level of that name.
		/// </summary>
		public static void Load (string name) {
			foreach (GameObject g in scene) g.Remove ();
			scene.Clear ();
			routines.Clear ();
			level = name;
			levels [name] ();
		}

		/// <summary>
		/// Runs one frame of that many seconds: Start and Update of each active, enabled script,
		/// the coroutines that are due, then the objects destroyed and a level loaded.
		/// </summary>
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (GameObject g in scene.ToArray ()) {
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour> ().ToArray ()) {
					if (!g.active || !m.enabled || m.destroyed) continue;
					if (!m.started) {
						m.started = true;
						m.Call ("Start", null);
					}
					m.Call ("Update", null);
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.resumeAt > time + 0.001) continue;
				routines.Remove (r);
				if (r.owner) Resume (r.owner, r.steps);
			}
			foreach (Object o in destroying) {
				o.destroyed = true;
				if (o is GameObject g) {
					g.Remove ();
					scene.Remove (g);
				}
			}
			destroying.Clear ();
			if (pendingLevel != null) {
				Load (pendingLevel);
				pendingLevel = null;
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds holds it for that much scaled time.
		/// </summary>
		internal static void Resume (MonoBehaviour owner, IEnumerator steps) {
			if (!steps.MoveNext ()) return;
			WaitForSeconds wait = steps.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, steps = steps, resumeAt = time + (wait == null ? 0 : wait.seconds) });
		}
	}
}
