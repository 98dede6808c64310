/*
 * Runs a timed unload zone. While the Player-tagged object stays in this trigger, Timer fills
 * ProgressBar over five seconds. At five seconds the zone hides its mesh and bar, switches to the
 * secondary camera and swaps the loaded drum for the unloaded one. Two seconds later it sets
 * GeneralTractor._Complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class OilDrumFinalColliderScript : MonoBehaviour {

	public GameObject DrumToUnLoad;
	public GameObject DrumLoaded;

	public GameObject MainCamera;
	public GameObject SecondryCamera;

	public GameObject PlayerVehicle;

	public bool _isLoad;
	public float Timer;
	public Image ProgressBar;
	public float Timer2 = 2.0f;
	// Use this for initialization
	void Awake () {
		PlayerVehicle = GameObject.FindGameObjectWithTag ("Player");
	}
	void Start () {

		DrumToUnLoad.SetActive (false);
		DrumLoaded.SetActive (true);

		_isLoad = false;
		MainCamera.SetActive (true);
		SecondryCamera.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

	

		if (_isLoad == true) 
		{

			Timer += Time.deltaTime;
			// The fill is Timer/5, so 2.5 s shows a half bar.
			ProgressBar.fillAmount = Timer / 5.0f;

			if (Timer >= 5.0f) {

				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				ProgressBar.enabled = false;


				MainCamera.SetActive (false);
				SecondryCamera.SetActive (true);

				DrumToUnLoad.SetActive (true);
				DrumLoaded.SetActive (false);


				// Timer2 is never reset. If the player leaves during this countdown, it resumes
				// from where it stopped once Timer reaches 5 again.
				if (Timer2 > 0.0f) {

					Timer2 -= Time.deltaTime;
				}

				if (Timer2 <= 0.0f) {

					GeneralTractor._Complete = true;
					
				}
			}

		}

		if (_isLoad == false) {
			// Leaving drains progress at the rate it was gained, so 3 s inside takes 3 s outside
			// to empty.
			Timer -= Time.deltaTime;
			ProgressBar.fillAmount = Timer/5.0f;

			if (Timer <= 0.0f)
				Timer = 0.0f;
		}

	}

	void OnTriggerStay (Collider Tractor)
	{

		if (Tractor.gameObject.tag == "Player") {
	
			// Stay fires on each physics step while the player is inside, so the flag holds until
			// OnTriggerExit clears it.
			_isLoad = true;

		}
	}

	void OnTriggerExit (Collider Tractor)
	{

		if (Tractor.gameObject.tag == "Player") {

			_isLoad = false;

		}
	}
}
