/*
 * Map selection screen. Each button handler writes a scene name into the persistent GameGod_Script
 * and shows that map's display name in the SelectedInfo text. Handlers 1 to 5 set a real scene.
 * Handlers 6 to 20 clear the choice to empty and leave the text unchanged. Continuing to type
 * selection needs a non-empty choice, or a prompt is shown instead, and going back clears both
 * choices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MapSelect_Script : MonoBehaviour {

	GameGod_Script gameGod_Script;
	GameObject selectedInfo;

	// Use this for initialization
	void Start () {
		// Expects the GameGod object, kept alive across scenes, to already exist when this screen
		// starts.
		gameGod_Script = GameObject.Find ("GameGod").GetComponent<GameGod_Script> ();
		selectedInfo = GameObject.Find ("SelectedInfo");
		selectedInfo.GetComponent<Text>().text = string.Empty;
	}

	public void Scene01_Select(){
		// The string has to match a scene name SceneManager can load, since the type screen later
		// loads it directly.
		gameGod_Script.MapSelected = "Scene1";
		ShowSelectedInfo ();
	}
	public void Scene02_Select(){
		gameGod_Script.MapSelected = "Scene2";
		ShowSelectedInfo ();
	}
	public void Scene03_Select(){
		gameGod_Script.MapSelected = "Scene3";
		ShowSelectedInfo ();
	}
	public void Scene04_Select(){
		gameGod_Script.MapSelected = "Scene4";
		ShowSelectedInfo ();
	}
	public void Scene05_Select(){
		gameGod_Script.MapSelected = "Scene5";
		ShowSelectedInfo ();
	}
	public void Scene06_Select(){
		// Clears the choice, so Goto_SelectType will refuse to continue, while the label keeps its
		// previous text.
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene07_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene08_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene09_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene10_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene11_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene12_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene13_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene14_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene15_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene16_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene17_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene18_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene19_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}
	public void Scene20_Select(){
		gameGod_Script.MapSelected = string.Empty;
	}

	public void Goto_MainMenu(){
		ResetAll ();
		SceneManager.LoadScene ("MainMenu");
	}
	public void Goto_SelectType(){
		// Empty string is the 'nothing chosen' marker shared with GameGod_Script.
		if (gameGod_Script.MapSelected != string.Empty) {
			SceneManager.LoadScene ("TypeSelect");
		} else {
			selectedInfo.GetComponent<Text> ().text = "Select a Map to continue";
		}
	}

	void ShowSelectedInfo(){
		// Any value outside Scene1 to Scene5, including empty, leaves the label unchanged.
		switch (gameGod_Script.MapSelected) {
			case "Scene1":
				selectedInfo.GetComponent<Text>().text = "Alaska";
			break;
			case "Scene2":
				selectedInfo.GetComponent<Text>().text = "Crater";
			break;
			case "Scene3":
				selectedInfo.GetComponent<Text>().text = "Hills";
			break;
			case "Scene4":
				selectedInfo.GetComponent<Text>().text = "Sea";
			break;
			case "Scene5":
				selectedInfo.GetComponent<Text>().text = "Desert";
			break;
		}
	}

	void ResetAll(){
		gameGod_Script.ResetEverything ();
	}
}
