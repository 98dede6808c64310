using UnityEngine;

public class ArrowScript : MonoBehaviour {

    public Transform Target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns this object's forward axis toward Target every frame.
        transform.LookAt(Target);
	}
}
