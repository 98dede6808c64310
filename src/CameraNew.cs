using UnityEngine;

public class CameraNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Faces the parent's origin every frame, so this object must have a parent.
		transform.LookAt(transform.parent.transform.position);

	}
}
