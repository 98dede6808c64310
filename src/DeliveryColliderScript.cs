/*
 * Runs a timed unloading zone. While the player stays in the trigger, loading fills a progress bar
 * over five seconds on the second camera, then swaps the loaded objects for unloaded ones and,
 * after Timer2 more seconds, flags the game complete. Leaving the trigger drains the progress and
 * restores the main camera.
 */
using UnityEngine;

public class DeliveryColliderScript : MonoBehaviour {

	public GameObject ThingsUnloaded;
	public GameObject ThingsLoaded;
	public GameObject MainCamera;
	public GameObject SecondryCamera;
	public GameObject PlayerVehicle;
	public bool _isLoad;
	public float Timer;
	public UISprite ProgressBar;
	public float Timer2 = 2f;

	void Awake () {	

	}

	// Use this for initialization
	void Start () 
	{
		ProgressBar.enabled = true;

		ThingsUnloaded.SetActive(false); 
		ThingsLoaded.SetActive(true);

		_isLoad = false;

		MainCamera.SetActive(true);
		SecondryCamera.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if ( _isLoad) 
		{
			Timer += Time.deltaTime;
			// Fill is Timer/5, so 2.5 seconds in gives 0.5.
			ProgressBar.fillAmount = Timer / 5F;
			GetComponent<MeshRenderer>().enabled = false;

			MainCamera.SetActive(false);
			SecondryCamera.SetActive(true);

			if( Timer >= 5F)
			{
				GetComponent<MeshRenderer>().enabled = false;
				ProgressBar.enabled = false;

				ThingsUnloaded.SetActive(true);
				ThingsLoaded.SetActive(false);
				// With Timer2 at its default 2, completion comes about seven seconds after loading
				// starts.
				if (Timer2 > 0f)
				{
					Timer2 -= Time.deltaTime;
				}
				if (Timer2 <= 0f) 
				{
					General._GameComplete = true;	
				}
			}
		}

		if (!_isLoad) 
		{
			// Progress drains at the same rate instead of resetting, so re-entering resumes from
			// the remaining value.
			Timer -= Time.deltaTime;
			GetComponent<MeshRenderer>().enabled = true;

			MainCamera.SetActive(true);
			SecondryCamera.SetActive(false);

			ProgressBar.fillAmount = Timer / 5F;
			if( Timer <= 0F)
			{
				Timer = 0F;
			}
		}
	}

	void OnTriggerStay (Collider Tractor) 
	{
		if(Tractor.gameObject.tag == "Player" && PlayerVehicle.GetComponent<RCC_CarControllerV3>().speed <= 3F)
		{
			// Once set, loading continues even if the vehicle speeds up again, until the trigger
			// is exited.
			_isLoad = true;
		}
	}
	void OnTriggerExit (Collider Tractor) 
	{
		// Leaving stops loading at any speed.
		if(Tractor.gameObject.tag == "Player")
		{
			_isLoad = false;
		}
	}
}
