/*
 * Runs a timed unloading zone that ends the level. While the player stays in the trigger, a bar
 * fills over 5 s. The loaded logs are then swapped for the unloaded ones, the second camera is
 * shown, and 2 s later GeneralTractor's static _Complete flag is set.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class LevelSixFinalCollider : MonoBehaviour {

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
    void Start()
    {
        LogsUnLoaded.SetActive(false);
        LogsLoaded.SetActive(true);
        _isLoad = false;
        MainCamera.SetActive(true);
        SecondryCamera.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // fillAmount is Timer / 5, so 1 s inside the trigger gives a bar at 20%.
        if (_isLoad == true)
        {
            Timer += Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            if (Timer >= 5f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                ProgressBar.enabled = false;
                MainCamera.SetActive(false);
                SecondryCamera.SetActive(true);
                LogsUnLoaded.SetActive(true);
                LogsLoaded.SetActive(false);
                // Timer2 only runs after the 5 s unload, and only while the player stays inside,
                // so leaving early delays completion.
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
        // Outside the trigger, the bar drains at the fill rate and is clamped at 0, so progress
        // decays rather than resetting.
        if (_isLoad == false)
        {
            Timer -= Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            if (Timer <= 0f)
            {
                Timer = 0;
            }
        }
    }
    void OnTriggerStay(Collider Tractor)
    {
        if (Tractor.gameObject.tag == "Player")
        {
            _isLoad = true;
        }
    }
    /// <summary>
    /// Leaving only stops loading; the camera is not switched back here.
    /// </summary>
    void OnTriggerExit(Collider Tractor)
    {
        if (Tractor.gameObject.tag == "Player")
        {
            _isLoad = false;
        }
    }
}
