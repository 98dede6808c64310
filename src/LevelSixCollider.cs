/*
 * Runs a timed loading zone that ends the level. While the player stays in the trigger, a progress
 * bar fills over 5 s. After that the logs appear loaded, the second camera takes over, and
 * GeneralTractor's static _Complete flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSixCollider : MonoBehaviour {

    public GameObject LogsToLoad;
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
        LogsLoaded.SetActive(false);
        LogsToLoad.SetActive(true);
        _isLoad = false;
        MainCamera.SetActive(true);
        SecondryCamera.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // fillAmount is Timer / 5, so 4 s inside the trigger shows the bar at 80%.
        if (_isLoad == true)
        {
            Timer += Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            // This branch runs every frame the player stays after the load. Leaving pauses Timer2,
            // and Timer drains below 5 until the player returns.
            if (Timer >= 5f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                ProgressBar.enabled = false;
                MainCamera.SetActive(false);
                SecondryCamera.SetActive(true);
                LogsLoaded.SetActive(true);
                LogsToLoad.SetActive(false);
                // Timer2 only counts once the 5 s load is done, so _Complete is set 2 s after it.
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
        // Outside the trigger, progress decays at the fill rate and is clamped at 0 instead of
        // being reset.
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
    /// Exit only clears _isLoad, so whichever camera is active stays that way.
    /// </summary>
    void OnTriggerExit(Collider Tractor)
    {
        if (Tractor.gameObject.tag == "Player")
        {
            _isLoad = false;
        }
    }
}
