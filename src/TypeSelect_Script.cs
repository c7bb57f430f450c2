/*
 * Model selection screen, the step after map selection. Each handler stores a resource name in
 * GameGod_Script.TypeSelected and shows its label. LevelManager_Script later passes that name to
 * Resources.Load. Handlers 6 to 20 do nothing. Goto_Scene loads the stored map scene only once a
 * model is chosen, and going back to map selection clears both choices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TypeSelect_Script : MonoBehaviour {

	GameGod_Script gameGod_Script;
	GameObject selectedInfo;


	// Use this for initialization
	void Start () {
		gameGod_Script = GameObject.Find ("GameGod").GetComponent<GameGod_Script> ();
		selectedInfo = GameObject.Find ("SelectedInfo");
		selectedInfo.GetComponent<Text>().text = string.Empty;
	}

	public void Type01_Select(){
		// Has to match a prefab path under a Resources folder, because the level loads the model
		// by this name.
		gameGod_Script.TypeSelected = "SportsModel01";
		ShowSelectedInfo ();
	}
	public void Type02_Select(){
		gameGod_Script.TypeSelected = "Dome_01";
		ShowSelectedInfo ();
	}
	public void Type03_Select(){
		gameGod_Script.TypeSelected = "DiamondModel";
		ShowSelectedInfo ();
	}
	public void Type04_Select(){
		gameGod_Script.TypeSelected = "OrbModel";
		ShowSelectedInfo ();
	}
	public void Type05_Select(){
		gameGod_Script.TypeSelected = "Triangle_01";
		ShowSelectedInfo ();
	}
	public void Type06_Select(){
	}
	public void Type07_Select(){
	}
	public void Type08_Select(){
	}
	public void Type09_Select(){
	}
	public void Type10_Select(){
	}
	public void Type11_Select(){
	}
	public void Type12_Select(){
	}
	public void Type13_Select(){
	}
	public void Type14_Select(){
	}
	public void Type15_Select(){
	}
	public void Type16_Select(){
	}
	public void Type17_Select(){
	}
	public void Type18_Select(){
	}
	public void Type19_Select(){
	}
	public void Type20_Select(){
	}

	public void Goto_SelectMap(){
		// Clears the map as well as the type, so the map must be picked again.
		ResetAll ();
		SceneManager.LoadScene ("MapSelect");
	}
	/// <summary>
	/// Does not check MapSelected; it relies on the map screen having refused an empty map.
	/// </summary>
	public void Goto_Scene(){
		if (gameGod_Script.TypeSelected != string.Empty) {
			LoadGameScene ();
		}
	}

	public void LoadGameScene(){
		SceneManager.LoadScene (gameGod_Script.MapSelected);
	}

	void ShowSelectedInfo(){
		// Unlisted values leave the label unchanged.
		switch (gameGod_Script.TypeSelected) {
		case "SportsModel01":
			selectedInfo.GetComponent<Text>().text = "SPORT MODEL";
			break;
		case "Dome_01":
			selectedInfo.GetComponent<Text>().text = "DOME";
			break;
		case "OrbModel":
			selectedInfo.GetComponent<Text>().text = "ORB";
			break;
		case "DiamondModel":
			selectedInfo.GetComponent<Text>().text = "DIAMOND";
			break;
		case "Triangle_01":
			selectedInfo.GetComponent<Text>().text = "TRIANGLE";
			break;
		}
	}
		

	void ResetAll(){
		gameGod_Script.ResetEverything ();
	}
}
