/*
 * Handles the sandbag unloading step. It uses the same five-second fill and two-second delay as
 * the loading zone, also keyed to the Trailer tag. Here completion swaps BagsToUnLoad off and
 * BagsUnLoaded on before raising GeneralTractor._Complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandBagUnloadFinalScript : MonoBehaviour {

	public GameObject BagsToUnLoad;
	public GameObject BagsUnLoaded;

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

		BagsUnLoaded.SetActive (false);
		BagsToUnLoad.SetActive (true);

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
			// The camera goes to the secondary view on the first frame the trailer is inside, even
			// if it then leaves.
			MainCamera.SetActive (false);
			SecondryCamera.SetActive (true);
			if (Timer >= 5.0f) {

				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				ProgressBar.enabled = false;
				BagsUnLoaded.SetActive (true);
				BagsToUnLoad.SetActive (false);
				// The two-second wait only advances while the trailer remains inside with Timer at
				// 5 or more.
				if (Timer2 > 0.0f) {

					Timer2 -= Time.deltaTime;
				}

				if (Timer2 <= 0.0f) {

					GeneralTractor._Complete = true;
					
				}
			}

		}

		if (_isLoad == false) {
			// Progress is not lost at once: the timer drains at the same per-second rate it
			// filled.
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
