/*
 * Moves the player's saucer each frame from keyboard keys and on-screen touch controls, skipping
 * input while LevelManager_Script reports the game paused. Keys translate it along its local axes.
 * Dragging the handle moves and turns it toward the handle's direction from the frame's centre,
 * and the up and down buttons raise or lower it. Every step scales speed by frame time divided by
 * the time scale captured at start.
 */
using UnityEngine;

public class Ufo_Control : MonoBehaviour {

	float _time;
	LevelManager_Script levelManager_Script;

	//Movimiento UFO Virtual Joystic
	GameObject cam;
	float ufo_Speed;
	GameObject moveFrame;
	GameObject moveHandle;
	GameObject moveUp;
	GameObject moveDown;

	// Use this for initialization
	void Start () {
		// Captured once; dividing deltaTime by it restores real-time speed if the scale was set
		// before Start, e.g. at scale 0.5 deltaTime halves and the division doubles it back.
		_time = Time.timeScale;
		levelManager_Script = GameObject.Find ("LevelManager").GetComponent<LevelManager_Script> ();
		cam = GameObject.FindWithTag ("MainCamera");

		// Units per second: at 60 fps, 20 * 0.0167 s is about 0.33 units per frame.
		ufo_Speed = 20.0f;
		moveFrame = GameObject.Find("MoveFrame");
		moveHandle = GameObject.Find ("MoveHandle");
		moveUp = GameObject.Find ("MoveUp");
		moveDown = GameObject.Find ("MoveDown");
	}

	// Update is called once per frame
	void Update () {
		// While paused, touches and keys are ignored, so the saucer stays still.
		if (!levelManager_Script.GamePaused) {
			InputTouches ();
			KeyBoard_Movement ();
		}
	}

	void KeyBoard_Movement(){
		if (Input.GetKey (KeyCode.W)) {
			Move_Forward ();
		}
		if (Input.GetKey (KeyCode.S)) {
			Move_Back ();
		}
		if (Input.GetKey (KeyCode.A)) {
			Move_Left ();
		}
		if (Input.GetKey (KeyCode.D)) {
			Move_Right ();
		}
		if (Input.GetKey (KeyCode.O)) {
			Move_Up ();
		}
		if (Input.GetKey (KeyCode.L)) {
			Move_Down ();
		}
	}

	void InputTouches(){

		if(Input.touches.Length < 0){
		}
		else
		{
			for (int i=0; i < Input.touchCount; i++) {


				// Each touch is tested against all three controls separately, so one finger can
				// drag while another presses up or down.
				if(moveHandle.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began ||
						Input.GetTouch(i).phase == TouchPhase.Moved ||
						Input.GetTouch(i).phase == TouchPhase.Stationary){

						Vector2 pos = Input.GetTouch (i).position;

						// Places the handle in viewport coordinates from 0 to 1; a touch at (960,
						// 540) on a 1920x1080 screen gives (0.5, 0.5).
						moveHandle.transform.position = new Vector3 (pos.x / Screen.width, pos.y / Screen.height, 0);

						Vector2 handlePos = moveHandle.transform.position - moveFrame.transform.position;
						// Atan2(x, y) measures clockwise from screen up, so a handle straight
						// right of the frame gives 90 degrees of yaw.
						float angle = Mathf.Atan2 (handlePos.x, handlePos.y);
						Quaternion q = Quaternion.Euler (0, angle * Mathf.Rad2Deg, 0);
						Vector3 newHandlePos = moveHandle.transform.position - moveFrame.transform.position;
						// Screen up maps to world +z and screen right to +x; normalizing makes
						// speed independent of drag distance.
						Vector3 moveDir = new Vector3 (newHandlePos.x, 0, newHandlePos.y);
						transform.position += moveDir.normalized * ufo_Speed * Time.deltaTime/_time;
						transform.rotation = Quaternion.Lerp (transform.rotation, q, ufo_Speed * Time.deltaTime/_time);
					}

					if(Input.GetTouch(i).phase == TouchPhase.Ended){
						// Releasing the touch snaps the handle back to the frame's centre.
						moveHandle.transform.position = moveFrame.transform.position;
					}
				}


				if(moveUp.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began ||
						Input.GetTouch(i).phase == TouchPhase.Moved ||
						Input.GetTouch(i).phase == TouchPhase.Stationary){

						Move_Up ();
					}
				}


				if(moveDown.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began ||
						Input.GetTouch(i).phase == TouchPhase.Moved ||
						Input.GetTouch(i).phase == TouchPhase.Stationary){

						Move_Down ();
					}
				}
			}
		}
	}
		

	void LookAtCamera(){
		Vector3 cam_Pos = cam.transform.position;
		Vector3 ufo_Pos = transform.position;


		Vector3 dir = new Vector3 (cam_Pos.x, ufo_Pos.y, cam_Pos.z);

		Quaternion rot = Quaternion.LookRotation (dir - ufo_Pos);

		transform.rotation = rot;

	}

	void Move_Forward(){
		transform.Translate (Vector3.back * ufo_Speed * Time.deltaTime/_time);
	}
	void Move_Back(){
		transform.Translate (Vector3.forward * ufo_Speed * Time.deltaTime/_time);
	}
	void Move_Left(){
		transform.Translate (Vector3.right * ufo_Speed * Time.deltaTime/_time);
	}
	void Move_Right(){
		transform.Translate (Vector3.left * ufo_Speed * Time.deltaTime/_time);
	}
	void Move_Up(){
		transform.Translate (Vector3.up * ufo_Speed * Time.deltaTime/_time);
	}
	void Move_Down(){
		transform.Translate (Vector3.down * ufo_Speed * Time.deltaTime/_time);
	}




	void ChangeColor(){
	}

	void ShowSmoke(){
	}

	void ShowStreamSmoke(){
	}

	void ShowLights(){
	}

	void ShowOrbs(){
	}
}
