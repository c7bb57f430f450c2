// Stand-in for Unity's player loop (UnityEngine): time, screen, input and scene loading, run one
// frame at a time by StandIn, which the program playing Unity's part calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Time {
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; } = 0.02f;
	}

	public static class Screen {
		public static int width { get; } = 1080;
		public static int height { get; } = 1920;
	}

	public enum KeyCode { Escape, W, A, S, D, O, L }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch {
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> released = new HashSet<KeyCode> ();

		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}

		// True in the frame in which the key is no longer held.
		public static bool GetKeyUp (KeyCode key) {
			return released.Contains (key);
		}
	}

	// What Unity's player does and its API has no member for: the scenes in the build, and frames.
	public static class StandIn {
		// Builds what the scene of that name holds.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		// One frame with these keys held and these touches: each active script's Start before its first
		// Update, then every Update, then every LateUpdate. A script's exception is logged and play goes on.
		public static void Frame (KeyCode[] keys, params Touch[] touches) {
			Input.released = new HashSet<KeyCode> (Input.held);
			Input.released.ExceptWith (keys);
			Input.held = new HashSet<KeyCode> (keys);
			Input.touches = touches;
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ()) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (string method in new[] { "Update", "LateUpdate" }) {
				foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour> ()) {
					if (script.started) {
						Call (script, method);
					}
				}
			}
		}

		static void Call (MonoBehaviour script, string method) {
			try {
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		static string active;

		// Every object not kept by DontDestroyOnLoad leaves, then the scene is built.
		public static void LoadScene (string sceneName) {
			if (!StandIn.scenes.TryGetValue (sceneName, out Action build)) {
				Console.Error.WriteLine ("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			GameObject.scene.RemoveAll (o => !o.kept);
			active = sceneName;
			build ();
		}

		public static Scene GetActiveScene () {
			return new Scene { name = active };
		}
	}
}
