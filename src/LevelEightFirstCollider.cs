/*
 * Runs a timed loading zone. While the player stays in the trigger, a progress bar fills over 5 s,
 * the second camera is shown, and once the bar is full the sack to load is swapped for the loaded
 * sacks. It also holds three pairs of temporary and original objects (general controller, arrow,
 * checkpoint set), keeping the temporary ones active until Timer2 runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelEightFirstCollider : MonoBehaviour {

    public GameObject SackToLoad;
    public GameObject SacksLoaded;
    public GameObject GeneralTemp;
    public GameObject GeneralOrignal;
    public GameObject ArrowTemp;
    public GameObject ArrowOrignal;
    public GameObject CheckPointsTemp;
    public GameObject CheckPointsOrignal;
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
        SacksLoaded.SetActive(false);
        SackToLoad.SetActive(true);
        _isLoad = false;
        MainCamera.SetActive(true);
        SecondryCamera.SetActive(false);
        GeneralTemp.SetActive(true);
        GeneralOrignal.SetActive(false);
        ArrowTemp.SetActive(true);
        ArrowOrignal.SetActive(false);
        CheckPointsTemp.SetActive(true);
        CheckPointsOrignal.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (_isLoad == true)
        {
            Timer += Time.deltaTime;
            ProgressBar.fillAmount = Timer / 5;
            MainCamera.SetActive(false);
            SecondryCamera.SetActive(true);
            if (Timer >= 5f)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                ProgressBar.enabled = false;
                SacksLoaded.SetActive(true);
                SackToLoad.SetActive(false);

            }
            // Timer2 counts down whenever the player is inside, separately from the 5 s load, so
            // the swap happens after 2 s of total contact. After that, each frame inside sets the
            // second camera and then the main one, leaving the main camera active.
            if (Timer2 > 0)
            {
                Timer2 -= Time.deltaTime;
            }
            if (Timer2 <= 0)
            {
                MainCamera.SetActive(true);
                SecondryCamera.SetActive(false);
                GeneralTemp.SetActive(false);
                GeneralOrignal.SetActive(true);
                ArrowTemp.SetActive(false);
                ArrowOrignal.SetActive(true);
                CheckPointsTemp.SetActive(false);
                CheckPointsOrignal.SetActive(true);

            }
        }
        // Outside the trigger the bar drains at the fill rate and is clamped at 0. Timer2 is not
        // reset, so the swap to the original objects is permanent.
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
    /// OnTriggerStay fires every physics step during overlap, keeping _isLoad true for the whole
    /// visit.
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
