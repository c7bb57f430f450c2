/*
 * Keeps the chosen map scene name and model resource name alive across scene loads; an empty
 * string means nothing is chosen.
 */
using UnityEngine;

public class GameGod_Script : MonoBehaviour {

	public string MapSelected;
	public string TypeSelected;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
		MapSelected = string.Empty;
		TypeSelected = string.Empty;
	}

	public void ResetEverything(){
		MapSelected = string.Empty;
		TypeSelected = string.Empty;
	}
}
