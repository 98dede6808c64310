using UnityEngine;
using TouchControlsKit;

public class CameraMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Touch stick "Camera": vertical drives pitch and horizontal drives yaw, at 1.5 degrees
		// per frame at full deflection, so turn speed follows frame rate. Roll is held at 0.
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x + InputManager.GetAxis ("Camera", "Vertical") * 1.5f, 
			transform.localEulerAngles.y + InputManager.GetAxis ("Camera", "Horizontal") * 1.5f, 0);

	}
}
