using UnityEngine;


public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartApp.StartAppWrapper.loadAd(); 
    }
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
            // When the SDK handles Back itself it returns true; otherwise the app quits.
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
            {
                exit();
            }
		}
	}

	private void exit()
	{
		Application.Quit ();
	}

}
