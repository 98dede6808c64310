/*
 * Runs a timed loading zone for the object tagged Trailer. While the trailer stays inside, Timer
 * fills ProgressBar over five seconds and the view switches to the secondary camera. At five
 * seconds the mesh and bar are hidden and the bag models swap. After Timer2's further two seconds,
 * GeneralTractor._Complete is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandBagFinalCollider : MonoBehaviour {

	public GameObject BagsToLoad;
	public GameObject BagsLoaded;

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

		BagsLoaded.SetActive (false);
		BagsToLoad.SetActive (true);

		_isLoad = false;
		MainCamera.SetActive (true);
		SecondryCamera.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {


		if (_isLoad == true) 
		{

			Timer += Time.deltaTime;
			ProgressBar.fillAmount = Timer / 5.0f;
			// Unlike the drum zone, the camera switches as soon as loading starts. Nothing
			// switches it back when the trailer leaves.
			MainCamera.SetActive (false);
			SecondryCamera.SetActive (true);
			if (Timer >= 5.0f) {

				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				ProgressBar.enabled = false;
				BagsLoaded.SetActive (true);
				BagsToLoad.SetActive (false);
				// Timer2 counts down only on frames where Timer is at least 5, and it is never
				// reset.
				if (Timer2 > 0.0f) {

					Timer2 -= Time.deltaTime;
				}

				if (Timer2 <= 0.0f) {

					GeneralTractor._Complete = true;
					
				}
			}

		}

		if (_isLoad == false) {
		
			// For example, 4 s of loading then leaving drains back to 0 in 4 s. The clamp stops
			// Timer going negative.
			Timer -= Time.deltaTime;
			ProgressBar.fillAmount = Timer/5.0f;

			if (Timer <= 0.0f)
				Timer = 0.0f;
		}

	}

	void OnTriggerStay (Collider Trailer)
	{

		if (Trailer.gameObject.tag == "Trailer") {

			_isLoad = true;

		}
	}

	void OnTriggerExit (Collider Trailer)
	{

		if (Trailer.gameObject.tag == "Trailer") {

			_isLoad = false;

		}
	}
}
