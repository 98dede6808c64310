using UnityEngine;

public class CheckPointsScript : MonoBehaviour {

    /// <summary>
    /// Static, so shared by all checkpoints and kept across scene loads.
    /// </summary>
    public static int Counter = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider Col)
    {
        if(Col.tag == "Player")
        {
            Debug.Log("ABC");
            // Every Player entry counts, including re-entering the same trigger.
            Counter++;
        }

    }
}
