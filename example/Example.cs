// Stands in for Unity's player and the game's scenes: builds what each scene holds, runs frames with
// the keys and touches read from standard input, presses the buttons, and prints the screen.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example {

	static readonly KeyCode[] noKeys = new KeyCode[0];

	// The scenes in the build, each with the objects that the scripts look up by name or tag.
	public static void AddScenes () {
		StandIn.scenes["MainMenu"] = () => {
			Add<GameGod_Script> ("GameGod", null);
			Add<MainMenu_Script> ("MainMenu_Manager", null);
		};
		StandIn.scenes["MapSelect"] = () => {
			Add<MapSelect_Script> ("MapSelect_Manager", null);
			Add<Text> ("SelectedInfo", null);
		};
		StandIn.scenes["TypeSelect"] = () => {
			Add<TypeSelect_Script> ("TypeSelect_Manager", null);
			Add<Text> ("SelectedInfo", null);
			Add<UnityAds> ("UnityAds", null);
		};
		// The five maps differ only in their art.
		for (int i = 1; i <= 5; i++) {
			StandIn.scenes["Scene" + i] = Level;
		}
	}

	static T Add<T> (string name, Transform parent) where T : Component, new () {
		GameObject gameObject = new GameObject (name);
		gameObject.transform.parent = parent;
		return gameObject.AddComponent<T> ();
	}

	static void Level () {
		Add<LevelManager_Script> ("LevelManager", null);
		new GameObject ("PauseMenu");
		// The joystick's frame and handle sit at pixel (216, 288), MoveUp at (918, 384), MoveDown at (918, 192).
		Transform joystick = new GameObject ("PlayerJoystick").transform;
		Transform frame = new GameObject ("MoveFrame").transform;
		frame.parent = joystick;
		frame.position = new Vector3 (0.2f, 0.15f, 0);
		Button ("MoveHandle", joystick, frame.position, 100);
		Button ("MoveUp", joystick, new Vector3 (0.85f, 0.2f, 0), 80);
		Button ("MoveDown", joystick, new Vector3 (0.85f, 0.1f, 0), 80);
		Transform ufo = Add<Ufo_Control> ("Ufo", null).transform;
		ufo.gameObject.tag = "Ufo";
		ufo.position = new Vector3 (0, 10, 0);
		GameObject model = new GameObject ("UfoModel") { tag = "UfoModel" };
		model.transform.position = ufo.position;
		model.transform.parent = ufo;
		Transform camera = Add<CameraControl> ("Main Camera", null).transform;
		camera.gameObject.tag = "MainCamera";
		camera.position = new Vector3 (0, 15, -20);
	}

	// A square GUITexture of the given half size in pixels, centred on a point in viewport units.
	static void Button (string name, Transform joystick, Vector3 position, float half) {
		GUITexture texture = Add<GUITexture> (name, joystick);
		texture.transform.position = position;
		texture.pixelInset = new Rect (-half, -half, 2 * half, 2 * half);
	}

	static void Main () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		AddScenes ();
		SceneManager.LoadScene ("MainMenu");
		StandIn.Frame (noKeys);
		Print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			Console.WriteLine ("> " + line);
			try {
				Command (words);
			} catch (Exception e) {
				Console.WriteLine (e.InnerException ?? e);
			}
			Print ();
		}
	}

	// "key NAME [N]", "touch X Y [N]", or the name of a button's method.
	public static void Command (params string[] words) {
		if (words[0] == "key") {
			KeyCode key = Enum.Parse<KeyCode> (words[1]);
			for (int i = Frames (words, 2); i > 0; i--) {
				StandIn.Frame (new[] { key });
			}
			StandIn.Frame (noKeys);
		} else if (words[0] == "touch") {
			Touch touch = new Touch { position = new Vector2 (int.Parse (words[1]), int.Parse (words[2])), phase = TouchPhase.Began };
			StandIn.Frame (noKeys, touch);
			touch.phase = TouchPhase.Stationary;
			for (int i = Frames (words, 3); i > 0; i--) {
				StandIn.Frame (noKeys, touch);
			}
			touch.phase = TouchPhase.Ended;
			StandIn.Frame (noKeys, touch);
		} else {
			foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour> ()) {
				MethodInfo button = script.GetType ().GetMethod (words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (button != null) {
					button.Invoke (script, null);
					StandIn.Frame (noKeys);
					return;
				}
			}
			Console.WriteLine ("No active script has a button " + words[0]);
		}
	}

	static int Frames (string[] words, int index) {
		return words.Length > index ? int.Parse (words[index]) : 1;
	}

	static void Print () {
		Console.WriteLine ("[" + SceneManager.GetActiveScene ().name + "]");
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ()) {
			Console.WriteLine (text.gameObject.name + ": " + text.text);
		}
		GameObject ufo = GameObject.FindWithTag ("Ufo");
		if (ufo == null) {
			return;
		}
		Console.WriteLine ("saucer at " + ufo.transform.position + ", heading " + ufo.transform.rotation.eulerAngles.y.ToString ("F1"));
		foreach (Transform child in UnityEngine.Object.FindObjectsOfType<Transform> ()) {
			if (child.parent == ufo.transform) {
				Console.WriteLine ("model " + child.gameObject.name);
			}
		}
		Console.WriteLine ("camera rotation " + GameObject.FindWithTag ("MainCamera").transform.rotation.eulerAngles);
		Console.WriteLine (GameObject.Find ("PauseMenu") != null ? "pause menu shown" : "pause menu hidden");
	}
}
