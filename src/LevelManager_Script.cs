/*
 * Sets up and pauses a level. When the persistent GameGod object exists, Start swaps the scene's
 * placeholder model for the resource named by TypeSelected and parents it under the player's Ufo.
 * Pausing shows the pause menu, hides the joystick and sets GamePaused, which Ufo_Control reads
 * each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager_Script : MonoBehaviour {

	public bool GamePaused;

	GameObject pauseMenu;

	GameObject playerJoystick;

	// Use this for initialization
	void Start () {
		playerJoystick = GameObject.Find ("PlayerJoystick");
		GamePaused = false;
		// Found before being hidden, because GameObject.Find skips inactive objects.
		pauseMenu = GameObject.Find("PauseMenu");
		pauseMenu.SetActive (false);
		if (GameObject.Find("GameGod") != null) {
			Destroy (GameObject.FindWithTag ("UfoModel"));
			GameObject newModel;
			GameObject playerUfo = GameObject.FindWithTag ("Ufo");
			Vector3 modelPos = playerUfo.transform.position;
			Vector3 ufoRot = playerUfo.transform.rotation.eulerAngles;
			GameGod_Script tempScript = GameObject.Find ("GameGod").GetComponent<GameGod_Script> ();
			newModel = Instantiate (Resources.Load (tempScript.TypeSelected)) as GameObject;
			newModel.transform.position = modelPos;
			// The model is tilted -90 degrees on x from the saucer: a saucer at (0, 45, 0) gives
			// the model (-90, 45, 0).
			newModel.transform.rotation = Quaternion.Euler (ufoRot.x - 90, ufoRot.y, ufoRot.z);
			newModel.transform.parent = playerUfo.transform;
		}
	}


	void Update(){
		if(Input.GetKeyUp(KeyCode.Escape)){
			PauseGame ();
		}
	}

	public void BackToMainMenu(){
		if (GameObject.Find ("GameGod") != null) {
			GameObject.Find ("GameGod").GetComponent<GameGod_Script> ().ResetEverything ();
		}
		SceneManager.LoadScene ("MainMenu");
	}
	public void PauseGame(){
		GamePaused = true;
		pauseMenu.SetActive (true);
		playerJoystick.SetActive (false);
	}
	public void ResumeGame(){
		GamePaused = false;
		pauseMenu.SetActive (false);
		playerJoystick.SetActive (true);
	}

}
