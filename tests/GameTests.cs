using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is shared, so these run one at a time, each from a fresh start of the game.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	static readonly KeyCode[] noKeys = new KeyCode[0];

	/// <summary>
	/// LoadScene alone would leave objects kept across loads, such as an earlier test's GameGod, so
	/// every active object is destroyed first.
	/// </summary>
	public GameTests () {
		foreach (Transform left in Object.FindObjectsOfType<Transform> ()) {
			Object.Destroy (left.gameObject);
		}
		// The ad test changes these statics, and nothing else resets them.
		Advertisement.ready = true;
		Advertisement.showResult = ShowResult.Finished;
		// Scenes are set by key, so calling this again overwrites them instead of throwing on a
		// duplicate.
		Example.AddScenes ();
		SceneManager.LoadScene ("MainMenu");
		StandIn.Frame (noKeys);
	}

	/// <summary>
	/// Find sees only active objects; a missing name gives null and the GetComponent call throws,
	/// which fails the test.
	/// </summary>
	static T Find<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// These look objects up again on each use, because a scene load replaces every object that
	/// isn't kept.
	/// </summary>
	static GameGod_Script God { get { return Find<GameGod_Script> ("GameGod"); } }
	static string Scene { get { return SceneManager.GetActiveScene ().name; } }
	static string Info { get { return Find<Text> ("SelectedInfo").text; } }
	static Transform Ufo { get { return GameObject.FindWithTag ("Ufo").transform; } }

	static MapSelect_Script MapSelect () {
		Find<MainMenu_Script> ("MainMenu_Manager").Goto_SelectMap ();
		StandIn.Frame (noKeys);
		return Find<MapSelect_Script> ("MapSelect_Manager");
	}

	/// <summary>
	/// Map 3 is chosen because Goto_SelectType stays on MapSelect without a map, as the models test
	/// shows.
	/// </summary>
	static TypeSelect_Script TypeSelect () {
		MapSelect_Script maps = MapSelect ();
		maps.Scene03_Select ();
		maps.Goto_SelectType ();
		StandIn.Frame (noKeys);
		return Find<TypeSelect_Script> ("TypeSelect_Manager");
	}

	/// <summary>
	/// The level opens as Scene3 with OrbModel chosen, which the later level tests rely on.
	/// </summary>
	static void Play () {
		TypeSelect_Script types = TypeSelect ();
		types.Type04_Select ();
		types.Goto_Scene ();
		StandIn.Frame (noKeys);
	}

	/// <summary>
	/// A tolerance absorbs the float drift from quaternion products and Euler conversions.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) {
		Assert.True (Vector3.Distance (expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void MainMenuOpensMapSelectAndGameGodSurvives () {
		Assert.Equal ("MainMenu", Scene);
		GameObject god = GameObject.Find ("GameGod");
		MapSelect ();
		Assert.Equal ("MapSelect", Scene);
		Assert.Same (god, GameObject.Find ("GameGod"));
	}

	[Fact]
	public void ChoosingAMapShowsItsLabelAndAnEmptySlotClearsIt () {
		MapSelect_Script maps = MapSelect ();
		maps.Scene03_Select ();
		Assert.Equal ("Scene3", God.MapSelected);
		Assert.Equal ("Hills", Info);
		maps.Scene06_Select ();
		Assert.Equal ("", God.MapSelected);
	}

	[Fact]
	public void ModelsOpenOnlyWithAMapAndMainMenuClearsTheChoice () {
		MapSelect_Script maps = MapSelect ();
		maps.Goto_SelectType ();
		Assert.Equal ("MapSelect", Scene);
		Assert.Equal ("Select a Map to continue", Info);
		maps.Scene02_Select ();
		maps.Goto_MainMenu ();
		Assert.Equal ("MainMenu", Scene);
		Assert.Equal ("", God.MapSelected);
		Assert.Equal ("", God.TypeSelected);
		TypeSelect ();
		Assert.Equal ("TypeSelect", Scene);
	}

	[Fact]
	public void TheLevelLoadsOnlyWithAModelAndBackClearsBothChoices () {
		TypeSelect_Script types = TypeSelect ();
		types.Type04_Select ();
		Assert.Equal ("OrbModel", God.TypeSelected);
		Assert.Equal ("ORB", Info);
		types.Goto_SelectMap ();
		Assert.Equal ("MapSelect", Scene);
		Assert.Equal ("", God.MapSelected);
		Assert.Equal ("", God.TypeSelected);
		MapSelect_Script maps = Find<MapSelect_Script> ("MapSelect_Manager");
		// A frame is run so that the newly loaded MapSelect scripts have run Start before their
		// buttons are pressed.
		StandIn.Frame (noKeys);
		maps.Scene03_Select ();
		maps.Goto_SelectType ();
		StandIn.Frame (noKeys);
		types = Find<TypeSelect_Script> ("TypeSelect_Manager");
		// With no model chosen, the scene doesn't change.
		types.Goto_Scene ();
		Assert.Equal ("TypeSelect", Scene);
		types.Type04_Select ();
		types.Goto_Scene ();
		Assert.Equal ("Scene3", Scene);
	}

	[Fact]
	public void OnlyAWatchedAdStartsTheLevel () {
		TypeSelect_Script types = TypeSelect ();
		UnityAds ads = Find<UnityAds> ("UnityAds");
		ads.ShowRewardedAd ();
		Assert.Equal ("TypeSelect", Scene);
		types.Type04_Select ();
		Advertisement.ready = false;
		ads.ShowRewardedAd ();
		Assert.Equal ("TypeSelect", Scene);
		Advertisement.ready = true;
		// A skipped or failed ad must leave the scene unchanged, just as an ad that isn't ready
		// does.
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed }) {
			Advertisement.showResult = result;
			ads.ShowRewardedAd ();
			Assert.Equal ("TypeSelect", Scene);
		}
		Advertisement.showResult = ShowResult.Finished;
		ads.ShowRewardedAd ();
		Assert.Equal ("Scene3", Scene);
	}

	[Fact]
	public void TheChosenModelReplacesThePlaceholderAndFollowsTheSaucer () {
		Play ();
		Assert.Null (GameObject.FindWithTag ("UfoModel"));
		Transform model = GameObject.Find ("OrbModel(Clone)").transform;
		Assert.Same (Ufo, model.parent);
		Near (Ufo.position, model.position);
		Vector3 tilt = Ufo.rotation.eulerAngles;
		// The model is expected to be pitched 90 degrees less than the saucer. The forward and up
		// vectors are compared instead of the quaternions, because q and -q are the same rotation.
		Quaternion expected = Quaternion.Euler (tilt.x - 90, tilt.y, tilt.z);
		Near (expected * Vector3.forward, model.rotation * Vector3.forward);
		Near (expected * Vector3.up, model.rotation * Vector3.up);
		// The child follows because the transform stores its pose relative to the parent.
		Ufo.position += new Vector3 (3, 0, 0);
		Near (Ufo.position, model.position);
	}

	[Fact]
	public void StartingALevelWithoutGameGodKeepsThePlaceholder () {
		Object.Destroy (GameObject.Find ("GameGod"));
		SceneManager.LoadScene ("Scene1");
		StandIn.Frame (noKeys);
		Assert.Same (Ufo, GameObject.FindWithTag ("UfoModel").transform.parent);
	}

	[Fact]
	public void TheJoystickMovesAndTurnsTheSaucerAndTheButtonsRaiseAndLowerIt () {
		Play ();
		Vector3 start = Ufo.position;
		// (276, 288) is 60 px right of the handle's centre at (216, 288), inside its 100 px half
		// size, and it is held for 10 frames. After the touch ends, the handle must be back on the
		// frame.
		Example.Command ("touch", "276", "288", "10");
		Assert.True (Ufo.position.x > start.x + 3);
		Assert.Equal (start.z, Ufo.position.z, 3);
		Assert.InRange (Ufo.rotation.eulerAngles.y, 85f, 90.01f);
		Near (GameObject.Find ("MoveFrame").transform.position, GameObject.Find ("MoveHandle").transform.position);
		float height = Ufo.position.y;
		// 918 = 0.85 * 1080, and 384 = 0.2 * 1920 is MoveUp; 192 = 0.1 * 1920 is MoveDown.
		Example.Command ("touch", "918", "384", "5");
		Assert.True (Ufo.position.y > height);
		height = Ufo.position.y;
		Example.Command ("touch", "918", "192", "5");
		Assert.True (Ufo.position.y < height);
	}

	[Fact]
	public void KeysFlyTheSaucerAlongItsOwnAxes () {
		Play ();
		// At a yaw of 90 the saucer's own axes are turned, so keys should move it along world x
		// rather than z.
		Ufo.rotation = Quaternion.Euler (0, 90, 0);
		Vector3 start = Ufo.position;
		// This is five frames with W held, then one release frame.
		Example.Command ("key", "W", "5");
		Near (start + new Vector3 (-2, 0, 0), Ufo.position);
		Example.Command ("key", "O", "5");
		Near (start + new Vector3 (-2, 2, 0), Ufo.position);
	}

	[Fact]
	public void EscapePausesResumeUndoesItAndBackReturnsToTheMainMenu () {
		Play ();
		LevelManager_Script level = Find<LevelManager_Script> ("LevelManager");
		Example.Command ("key", "Escape", "1");
		Assert.True (level.GamePaused);
		Assert.NotNull (GameObject.Find ("PauseMenu"));
		Assert.Null (GameObject.Find ("PlayerJoystick"));
		Vector3 start = Ufo.position;
		// While paused, neither a joystick touch nor a key may move the saucer.
		Example.Command ("touch", "276", "288", "5");
		Example.Command ("key", "W", "5");
		Near (start, Ufo.position);
		level.ResumeGame ();
		Assert.False (level.GamePaused);
		Assert.Null (GameObject.Find ("PauseMenu"));
		Assert.NotNull (GameObject.Find ("PlayerJoystick"));
		level.BackToMainMenu ();
		Assert.Equal ("MainMenu", Scene);
		Assert.Equal ("", God.MapSelected);
		Assert.Equal ("", God.TypeSelected);
	}

	[Fact]
	public void TheCameraFacesTheSaucer () {
		Play ();
		Example.Command ("key", "O", "5");
		Transform camera = GameObject.FindWithTag ("MainCamera").transform;
		// Unit directions are compared, so the camera's distance doesn't matter.
		Near ((Ufo.position - camera.position).normalized, camera.rotation * Vector3.forward);
	}
}
