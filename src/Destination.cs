using UnityEngine;

public class Destination : MonoBehaviour {

    public static int counter = 0;
	// Use this for initialization
	void Start () {
        // Static survives scene loads, so each level start clears it.
        counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider Cart)
    {
        if(Cart.gameObject.tag == "CART")
        {
            counter++;
        }
    }
}
