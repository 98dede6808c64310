/*
 * Runs a level's HUD and flow. Start resets the global state, then the objective text is picked by
 * scene name. Each frame advances the checkpoints from the static counter that CheckPointsScript
 * raises, turns the arrow toward the next checkpoint and counts down the level timer. Trigger
 * scripts set the static _Complete flag, and the timer running out sets _Over; each then waits a
 * short delay before freezing time, showing its end panel and, on completion, unlocking the next
 * level in PlayerPrefs. The public methods are UI button handlers that switch panels, time scale,
 * camera, quality and the stored control scheme.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GeneralTractor : MonoBehaviour {
    bool Once;
    bool Native;
    /// <summary>
    /// Static so that trigger scripts can set it without a reference; Start resets both flags
    /// because static values outlive a scene reload.
    /// </summary>
    public static bool _Complete;
    public static bool _Over;
    /// <summary>
    /// Index n is the checkpoint to reach after n hits, so the array order must match the path
    /// order.
    /// </summary>
    public GameObject[] CheckPoint;
    public GameObject PlayerVehicle;
    public GameObject ObjectivePanel;
    public Text ObjectiveText;
    public GameObject ControlsPanel;
    public GameObject MainPanel;
    public GameObject PausePanel;
    public GameObject GameCompletePanel;
    public GameObject GameOverPanel;
    public GameObject QuitPanel;
    public GameObject SettingsPanel;
    public GameObject Arrow;
    public GameObject MainCamera;
    public GameObject SecondryCamera;
    /// <summary>
    /// Remaining level time in seconds, set in the Inspector; Update splits it into Minutes and
    /// Seconds for display.
    /// </summary>
    public float Timer;
    public float Seconds;
    public float Minutes;
    public Text TimerText;
    [HideInInspector]
    public float LevelFailTimer;
    [HideInInspector]
    public float LevelCompleteTimer;

    private void Awake()
    {
        PlayerVehicle = GameObject.FindGameObjectWithTag("Player");
    }
    // Use this for initialization
    void Start () {
        // Each level starts at the same quality index that LowQualityButon applies.
        QualitySettings.SetQualityLevel(1);
        Once = false;
        Native = false;
        // timeScale is global and survives scene loads; the pause, quit, fail and complete screens
        // leave it at 0.
        Time.timeScale = 1f;
        _Complete = false;
        _Over = false;
        ControlsPanel.SetActive(false);
        ObjectivePanel.SetActive(true);
        MainPanel.SetActive(false);
        PausePanel.SetActive(false);
        GameCompletePanel.SetActive(false);
        GameOverPanel.SetActive(false);
        QuitPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        MainCamera.SetActive(true);
        SecondryCamera.SetActive(false);
        LevelFailTimer = 0.5f;
        LevelCompleteTimer = 3f;
        CheckPointsScript.Counter = 0;


        // A scene whose name matches none of these branches keeps the objective text set in the
        // Inspector.
        if (Application.loadedLevelName == "01")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Take Your Tractor to attach The Trolley, Follow the Path with the help of these CheckPoints.";
        }
        if (Application.loadedLevelName == "02")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Now take the Logs to Carpenter so He Can Cut the Logs Into Small Pieces";
        }

        if (Application.loadedLevelName == "03")//this will work in levels not in main menu
        {
            ObjectiveText.text = "wheat is Needed, Load the sacks of wheat and take them to Harvester";
        }
        if (Application.loadedLevelName == "04")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Take the wheat to the Harvester and Unload.";
        }

        if (Application.loadedLevelName == "05")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Reach to Destination to Drop Gas Drums In Time.";
        }

        if (Application.loadedLevelName == "06")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Go to Carpenter and Pick Wood which he Cut into Little Pieces.";
        }


        if (Application.loadedLevelName == "07")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Take these Woods to Farm.";
        }

        if (Application.loadedLevelName == "08")//this will work in levels not in main menu
        {
             ObjectiveText.text = "Take more Wood to The Carpenter";
        }


        if (Application.loadedLevelName == "09")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Reach to Harvester to Drop Gas Drums In Time. because He is short on Fuel";
        }

        if (Application.loadedLevelName == "10")//this will work in levels not in main menu
        {
            ObjectiveText.text = "Bring Some fertilizers from Store.";
        }
    }
	
	// Update is called once per frame
	void Update () {

        // The stored control choice is reapplied every frame: 1 turns both accelerometer and wheel
        // steering off, 2 uses the accelerometer, 3 uses the steering wheel. Any other value,
        // including 0 when the key was never written, leaves RCC_Settings as it was.
        switch (PlayerPrefs.GetInt("Control"))
        {
            case 1:
                RCC_Settings.Instance.useAccelerometerForSteering = false;
                RCC_Settings.Instance.useSteeringWheelForSteering = false;
                break;
            case 2:
                RCC_Settings.Instance.useAccelerometerForSteering = true;
                RCC_Settings.Instance.useSteeringWheelForSteering = false;
                break;
            case 3:
                RCC_Settings.Instance.useAccelerometerForSteering = false;
                RCC_Settings.Instance.useSteeringWheelForSteering = true;
                break;

        }

        // Escape freezes time behind the quit panel; NoButton restores time and the HUD, and
        // YesButton quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            QuitPanel.SetActive(true);
            MainPanel.SetActive(false);
            ControlsPanel.SetActive(false);
        }


        // With Counter = 2, checkpoint 1 is hidden and checkpoint 2 is shown if the array holds
        // more than 2. When Counter equals Length, the last one is hidden and none is shown.
        if (CheckPointsScript.Counter > 0)
        {
            CheckPoint[CheckPointsScript.Counter - 1].SetActive(false);
            if (CheckPointsScript.Counter <= CheckPoint.Length - 1)
            {
                CheckPoint[CheckPointsScript.Counter].SetActive(true);
            }
        }


        //slerp to rotation smoothly
        if (CheckPointsScript.Counter < CheckPoint.Length)
        {
            // The arrow is only aimed while checkpoints remain. Slerp clamps t to 1, so at 60 fps
            // (t about 83) the arrow snaps straight to the look rotation.
            Quaternion _lookRotation = Quaternion.LookRotation(CheckPoint[CheckPointsScript.Counter].gameObject.transform.position - Arrow.transform.position);
            Arrow.transform.rotation = Quaternion.Slerp(transform.rotation, _lookRotation, Time.deltaTime * 5000);
        }

        // The countdown stops once the level is complete. Example: Timer 125.4 gives Minutes 2 and
        // Seconds 5.4, shown as "Timer 2 : 05". Clamping to 59 stops a value like 59.6 from
        // rounding to "60".
        if (_Complete == false)
        {
            Timer -= Time.deltaTime;
            Minutes = Mathf.Floor(Timer / 60);
            Seconds = Timer % 60;
            if (Seconds > 59f)
            {
                Seconds = 59f;
            }
            // Timer keeps going negative after this point, but each frame re-zeroes the display
            // and sets _Over again.
            if (Timer <= 0)
            {
                _Over = true;
                Minutes = 0;
                Seconds = 0;
            }
            TimerText.text = string.Format("Timer {0:0} : {1:00}", Minutes, Seconds);
        }

        // After the 0.5 s delay, timeScale 0 makes deltaTime 0, so the fail panel stays up until a
        // button restores time.
        if (_Over == true)
        {
            if (LevelFailTimer > 0)
            {
                LevelFailTimer -= Time.deltaTime;
                ControlsPanel.SetActive(false);
            }
            if (LevelFailTimer <= 0)
            {
                Time.timeScale = 0;
                GameOverPanel.SetActive(true);
               MainPanel.SetActive(false);
            }
        }

        // The 3 s delay hides the arrow and controls before the freeze. After that, this branch
        // runs every frame, rewriting the same unlock key. Scene "10" writes none.
        if (_Complete == true)
        {
            if (LevelCompleteTimer > 0)
            {
                LevelCompleteTimer -= Time.deltaTime;
                ControlsPanel.SetActive(false);
                Arrow.SetActive(false);
            }
            if (LevelCompleteTimer <= 0)
            {
                Time.timeScale = 0;
                GameCompletePanel.SetActive(true);
            MainPanel.SetActive(false);
                if (Application.loadedLevelName == "01")
                {
                    PlayerPrefs.SetInt("Level02", 1);
                }
                if (Application.loadedLevelName == "02")
                {
                    PlayerPrefs.SetInt("Level03", 1);
                }
                if (Application.loadedLevelName == "03")
                {
                    PlayerPrefs.SetInt("Level04", 1);
                }
                if (Application.loadedLevelName == "04")
                {
                    PlayerPrefs.SetInt("Level05", 1);
                }
                if (Application.loadedLevelName == "05")
                {
                    PlayerPrefs.SetInt("Level06", 1);
                }
                if (Application.loadedLevelName == "06")
                {
                    PlayerPrefs.SetInt("Level07", 1);
                }
                if (Application.loadedLevelName == "07")
                {
                    PlayerPrefs.SetInt("Level08", 1);
                }

                if (Application.loadedLevelName == "08")
                {
                    PlayerPrefs.SetInt("Level09", 1);
                }
                if (Application.loadedLevelName == "09")
                {
                    PlayerPrefs.SetInt("Level10", 1);
                }
            }
            
        }
    }

    /// <summary>
    /// Switches to whichever camera is not active, based on whether MainCamera is active in the
    /// hierarchy.
    /// </summary>
    public void SwitchCamera()
    {
        if (MainCamera.activeInHierarchy)
        {
            MainCamera.SetActive(false);
            SecondryCamera.SetActive(true);
        }
        else
        {
            MainCamera.SetActive(true);
            SecondryCamera.SetActive(false);
        }
    }

    public void PauseButton()
    {
        Time.timeScale = 0;
        ControlsPanel.SetActive(false);
        PausePanel.SetActive(true);
        MainPanel.SetActive(false);
    }

    public void ContinueButton()
    {
        Time.timeScale = 1;
        ControlsPanel.SetActive(true);
        PausePanel.SetActive(false);
        MainPanel.SetActive(true);
    }

    /// <summary>
    /// Reloads the current build index, with the static counter zeroed first.
    /// </summary>
    public void RestartButton()
    {
        CheckPointsScript.Counter = 0;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Loads the next build index, so the build order of the level scenes decides which level comes
    /// next.
    /// </summary>
    public void NextLevelButton()
    {
        CheckPointsScript.Counter = 0;
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    /// <summary>
    /// Sets LevelToLoad to 0, which LoadingScript's Start loads, then loads build index 11.
    /// </summary>
    public void HomeButton()
    {
        MainMenuScriptTractor.LevelToLoad = 0;
        Application.LoadLevel(11);
    }

    public void YesButton()
    {
        Application.Quit();
    }

    public void NoButton()
    {
        Time.timeScale = 1;
        QuitPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    /// <summary>
    /// Only the preference is stored here; Update applies it to RCC_Settings on the next frame.
    /// </summary>
    public void KeypadControlButton()
    {
        PlayerPrefs.SetInt("Control", 1);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    public void GyroControlButton()
    {
        PlayerPrefs.SetInt("Control", 2);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    public void SteeringControlButton()
    {
        PlayerPrefs.SetInt("Control", 3);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    public void SettingsButton()
    {
        SettingsPanel.SetActive(true);
        MainPanel.SetActive(false);
        ControlsPanel.SetActive(false);
    }

    public void CloseSettingsButton()
    {
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    /// <summary>
    /// These handlers apply quality indices 1, 3 and 5 from the project's quality list and return
    /// to the HUD.
    /// </summary>
    public void LowQualityButon()
    {
        QualitySettings.SetQualityLevel(1);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }
    public void MediumQualityButon()
    {
        QualitySettings.SetQualityLevel(3);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }
    public void HighQualityButon()
    {
        QualitySettings.SetQualityLevel(5);
        SettingsPanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }

    public void CloseObjectiveButton()
    {
        ObjectivePanel.SetActive(false);
        MainPanel.SetActive(true);
        ControlsPanel.SetActive(true);
    }
}
