using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Kept across scenes so that ad callbacks can still arrive after a scene change.
/// </summary>
public class UnityAds   : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}

	public void ShowRewardedAd () {
		// When no ad is ready, nothing happens and the level does not start.
		if (Advertisement.IsReady("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}
	private void HandleShowResult (ShowResult result) {
		// The reward is given only while TypeSelect is still the active scene, since the manager
		// is looked up by name there.
		if (SceneManager.GetActiveScene ().name == "TypeSelect") {
			TypeSelect_Script tempScript = GameObject.Find("TypeSelect_Manager").GetComponent<TypeSelect_Script>();
			switch(result) { 
			case ShowResult.Finished: 
					// Only a fully watched ad starts the level, and only once a model is chosen;
					// skipped or failed ads leave the player on this screen.
					tempScript.Goto_Scene ();
				break;
			case ShowResult.Skipped:
				break;
			case ShowResult.Failed: 
				break; 
			} 
		}
	}

}
