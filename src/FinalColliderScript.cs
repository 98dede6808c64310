/*
 * Runs a timed unloading zone that ends the level. While the player-tagged collider stays inside
 * the trigger, a progress bar fills over 5 seconds and the second camera is shown. Once the bar is
 * full, the loaded logs are swapped for the unloaded ones, and 2 seconds later GeneralTractor's
 * static _Complete flag is set. Leaving the trigger drains the bar toward zero and brings the main
 * camera back.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalColliderScript : MonoBehaviour {

    public GameObject LogsUnLoaded;
    public GameObject LogsLoaded;
    public GameObject MainCamera;
    public GameObject SecondryCamera;
    public GameObject PlayerVehicle;
    public bool _isLoad;
    public float Timer;
    public Image ProgressBar;
    public float Timer2 = 2f;
    private void Awake()
    {
        PlayerVehicle = GameObject.FindGameObjectWithTag("Player");
    }
    // Use this for initialization
    void Start () {
        LogsUnLoaded.SetActive(false);
        LogsLoaded.SetActive(true);
        _isLoad = false;
        MainCamera.SetActive(true);
        SecondryCamera.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	    // Timer counts up while loading and fillAmount is Timer / 5, so after 2.5 s inside the
	    // trigger the bar is half full.
	    if(_isLoad == true)
        {
            Timer += Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            MainCamera.SetActive(false);
            SecondryCamera.SetActive(true);
            if (Timer >= 5f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                ProgressBar.enabled = false;
                LogsUnLoaded.SetActive(true);
                LogsLoaded.SetActive(false);
                // Timer2 only runs once the 5 s load is done, so completion follows about 2 s
                // after the logs swap.
                if (Timer2 > 0)
                {
                    Timer2 -= Time.deltaTime;
                }
                if (Timer2 <= 0)
                {
                    GeneralTractor._Complete = true;
                }
                
            }
        }
        // Outside the trigger, Timer drains at the rate it filled and is clamped at 0, so progress
        // decays instead of resetting: leaving at 3 s and returning 1 s later resumes from 2 s.
        if (_isLoad == false)
        {
            Timer -= Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            if(Timer <= 0f)
            {
                Timer = 0;
            }
        }
	}

    /// <summary>
    /// OnTriggerStay fires every physics step while the player overlaps, so _isLoad stays true for
    /// the whole visit.
    /// </summary>
    void OnTriggerStay(Collider Tractor)
    {
        if (Tractor.gameObject.tag == "Player")
        {
            _isLoad = true;
        }
    }
    void OnTriggerExit(Collider Tractor)
    {
        if (Tractor.gameObject.tag == "Player")
        {
            _isLoad = false;
            MainCamera.SetActive(true);
            SecondryCamera.SetActive(false);
        }
    }
}
