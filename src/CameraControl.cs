using UnityEngine;

/// <summary>
/// Aims the camera at the object tagged "Ufo" after all Update movement, so it never lags a frame
/// behind the saucer.
/// </summary>
public class CameraControl : MonoBehaviour {

	GameObject ufo;

	// Use this for initialization
	void Start () {
		ufo = GameObject.FindWithTag ("Ufo");
	}
	
	// Update is called once per frame
	void LateUpdate () {
		transform.LookAt (ufo.transform);
	}
}
