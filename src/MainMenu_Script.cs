/*
 * Main menu button handler that opens the map selection scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu_Script : MonoBehaviour {

	public void Goto_SelectMap(){
		SceneManager.LoadScene ("MapSelect");
	}

}
