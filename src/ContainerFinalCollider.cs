/*
 * Runs a timed loading sequence while the player vehicle stays inside this trigger at speed 3 or
 * below. During loading, Update fills ProgressBar over five seconds, shows the secondary camera
 * and hides this object's mesh. It then counts down Timer2 and sets General._GameComplete. Leaving
 * the trigger clears _isLoad, so Timer drains back toward zero and the main camera and mesh
 * return.
 */
using UnityEngine;

public class ContainerFinalCollider : MonoBehaviour {
	public GameObject MainCamera;
	public GameObject SecondryCamera;
	public GameObject PlayerVehicle;
	public bool _isLoad;
	public float Timer;
	public UISprite ProgressBar;
	public float Timer2=2.0f;
	void Awake () {
		
	}
	// Use this for initialization
	void Start () {
		ProgressBar.enabled=true;
		_isLoad = false;
		MainCamera.SetActive (true);
		SecondryCamera.SetActive (false);
	}	
	// Update is called once per frame
	void Update () {
		if (_isLoad) 
		{
			Timer +=Time.deltaTime;
			// The fill is Timer divided by five seconds, so after 2.5 seconds of loading the bar
			// is half full.
			ProgressBar.fillAmount = Timer/5.0f;
			GetComponent<MeshRenderer>().enabled=false;
			MainCamera.SetActive(false);
			SecondryCamera.SetActive (true);
			if(Timer>=5.0f)
			{
				GetComponent<MeshRenderer>().enabled=false;
				ProgressBar.enabled=false;
				if(Timer2>0)
				{
					Timer2-=Time.deltaTime;
				}
				if(Timer2<=0.0f)
				{
					General._GameComplete=true;
				}
			}
		}  
		if (!_isLoad) 
		{
			Timer -=Time.deltaTime;
			GetComponent<MeshRenderer>().enabled=true;
			MainCamera.SetActive(true);
			SecondryCamera.SetActive (false);
			ProgressBar.fillAmount = Timer/5.0f;
			if(Timer<=0.0f)
			{
				Timer=0.0f;
			}
		}
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			Debug.Log ("WTF");
			// Loading starts at speed 3 or below; leaving clears it.
			if(PlayerVehicle.GetComponent<RCC_CarControllerV3>().speed<=3.0f)
			{
				_isLoad= true;
			}
		}
	}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			_isLoad= false;
		}
	}

}
