/*
 * Runs a timed trolley-attach zone. While the Player-tagged object stays inside, Timer fills
 * ProgressBar over five seconds. At five seconds the zone hides its mesh and bar, switches cameras
 * and swaps the unattached trolley for the attached one. Two seconds after that it sets
 * GeneralTractor._Complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrolleyScript : MonoBehaviour {

	public GameObject TrolleyToAttach;
	public GameObject TrolleyAttached;

	public GameObject MainCamera;
	public GameObject SecondryCamera;

	public GameObject PlayerVehicle;

	public bool _isAttach;
	public float Timer;
	public Image ProgressBar;
	public float Timer2 = 2.0f;
	// Use this for initialization
	void Awake () {
		PlayerVehicle = GameObject.FindGameObjectWithTag ("Player");
	}
	void OnEnabled () {
	
	
	}
	void Start () {
	
		TrolleyAttached.SetActive (false);
		TrolleyToAttach.SetActive (true);

		_isAttach = false;
		MainCamera.SetActive (true);
		SecondryCamera.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	

		if (_isAttach == true) 
		{

			Timer += Time.deltaTime;
			// The fill is Timer/5, so 1 s inside shows a fifth of the bar.
			ProgressBar.fillAmount = Timer / 5.0f;

			if (Timer >= 5.0f) {
				
				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				ProgressBar.enabled = false;
				MainCamera.SetActive (false);
				SecondryCamera.SetActive (true);
				TrolleyAttached.SetActive (true);
				TrolleyToAttach.SetActive (false);
				// Timer2 starts at 2 and only ticks down on frames where Timer has reached 5. It
				// is not reset, so a later return finishes the remainder.
				if (Timer2 > 0.0f) {
		
					Timer2 -= Time.deltaTime;
				}

				if (Timer2 <= 0.0f) {

					GeneralTractor._Complete = true;
			
				}
			}

		}

		if (_isAttach == false) {
			// Leaving drains Timer at the same rate, clamped at 0, so quickly re-entering keeps
			// most of the progress.
			Timer -= Time.deltaTime;
			ProgressBar.fillAmount = Timer/5.0f;

			if (Timer <= 0.0f)
				Timer = 0.0f;
		}

	}

	void OnTriggerStay (Collider Tractor)
	{

		if (Tractor.gameObject.tag == "Player") {

			// Set on every physics step while the player overlaps, and cleared by OnTriggerExit.
			_isAttach = true;

		}
	}

	void OnTriggerExit (Collider Tractor)
	{

		if (Tractor.gameObject.tag == "Player") {

			_isAttach = false;

		}
	}
}
