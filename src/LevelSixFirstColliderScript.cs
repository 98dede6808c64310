/*
 * Runs a timed loading zone that does not end the level. While the player stays in the trigger, a
 * 5 s bar fills, and once it is full the logs are shown as loaded and the second camera is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSixFirstColliderScript : MonoBehaviour {

    public GameObject MainCamera;
    public GameObject SecondryCamera;
    public GameObject LogsToLoad;
    public GameObject LogsLoaded;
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
        if (_isLoad == true)
        {
            // fillAmount is Timer / 5, so 2.5 s inside gives half a bar.
            Timer += Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            if (Timer >= 5f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                ProgressBar.enabled = false;
                MainCamera.SetActive(false);
                SecondryCamera.SetActive(true);
               LogsLoaded.SetActive(true);
               LogsToLoad.SetActive(false);

            }
            // Timer2 counts from first contact, not from a finished load. After 2 s inside, each
            // frame sets the second camera and then the main one, so the main camera ends up
            // active even during the load.
            if (Timer2 > 0)
            {
                Timer2 -= Time.deltaTime;
            }
            if (Timer2 <= 0)
            {
                MainCamera.SetActive(true);
                SecondryCamera.SetActive(false);
            }
        }
        // Outside the trigger, progress decays at the fill rate and is clamped at 0; Timer2 is not
        // reset.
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
    /// <summary>
    /// OnTriggerStay fires every physics step during overlap, holding _isLoad true.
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
        }
    }
}
