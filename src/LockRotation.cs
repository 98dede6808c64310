using UnityEngine;

public class LockRotation : MonoBehaviour 
{

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Turns 2 degrees about Z every frame, so spin speed scales with frame rate.
        transform.Rotate(0.0f, 0.0f, 2.0f);
    }
}
