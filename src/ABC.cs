using UnityEngine;

public class ABC : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sets General._GameComplete on entry of any object tagged Player; nothing here clears it.
	/// </summary>
	void OnTriggerEnter (Collider col) {

		Debug.Log ("Triggered");

		if (col.gameObject.tag == "Player") {

			General._GameComplete = true;

		}
	}
}
