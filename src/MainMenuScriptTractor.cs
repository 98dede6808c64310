/*
 * Drives the main menu. It switches the menu, level and quit panels and opens store and policy
 * pages. It hides the lock overlay of each level whose PlayerPrefs flag is 1. When the player
 * picks an unlocked level, it stores that level's number in the static LevelToLoad and loads the
 * scene at build index 11.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuScriptTractor : MonoBehaviour 
{
	public GameObject MainMenuPanel;
	public GameObject LevelsPanel;
	public GameObject QuitPanel;
	/// <summary>
	/// LevelLock[i] covers level i+2, so index 0 is Level02 and index 8 is Level10, and nine
	/// entries are needed. Level one has no lock.
	/// </summary>
	public GameObject[] LevelLock;
	/// <summary>
	/// Static, so the number set just before loading scene 11 can still be read after the load.
	/// </summary>
	public static int LevelToLoad;


	void Start ()
	{
		// Time.timeScale is global and survives scene loads, so it is set back to normal speed
		// here.
		Time.timeScale=1;

		MainMenuPanel.SetActive (true);
		LevelsPanel.SetActive (false);
		QuitPanel.SetActive (false);
	}

	void Update()
	{
		// Checked every frame, so a flag set while the menu is open takes effect at once. A
		// missing key reads as 0 and leaves its lock shown.
		if(PlayerPrefs.GetInt("Level02")==1)
		{
			LevelLock[0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level03")==1)
		{
			LevelLock[1].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level04")==1)
		{
			LevelLock[2].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level05")==1)
		{
			LevelLock[3].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level06")==1)
		{
			LevelLock[4].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level07")==1)
		{
			LevelLock[5].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level08")==1)
		{
			LevelLock[6].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level09")==1)
		{
			LevelLock[7].SetActive (false);
		}
		if(PlayerPrefs.GetInt("Level10")==1)
		{
			LevelLock[8].SetActive (false);
		}

	}

	public void PlayButton()
	{

		// MainMenuPanel stays active; BackFromLevelsPanel only hides the levels panel again.
		LevelsPanel.SetActive (true);

	}

	public void BackFromLevelsPanel()
	{

		LevelsPanel.SetActive (false);

	}

	public void RateUsButton()
	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.heavytractor");

	}

	public void MoreButton()
	{

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en");

	}

	public void PrivacyPolicyButton()
	{

		Application.OpenURL("https://privacy.example/privacy-policy/");

	}

	public void QuitButton()
	{

		QuitPanel.SetActive(true);

	}

	public void YesButton()
	{

		Application.Quit ();

	}

	public void NoButton()
	{

		QuitPanel.SetActive (false);

	}

	public void SelectLevelOneButton()
	{

		LevelToLoad = 1;
		// Every level loads the same scene index 11, and LevelToLoad is the only thing that tells
		// the levels apart.
		Application.LoadLevel (11);

	}

	public void SelectLevelTwoButton()
	{

		// Clicking a locked level does nothing: nothing loads and LevelToLoad keeps its old value.
		if (PlayerPrefs.GetInt("Level02")==1){
			
			LevelToLoad=2;
			Application.LoadLevel (11);
			}

	}

	public void SelectLevelThreeButton()
	{

		if (PlayerPrefs.GetInt("Level03")==1)
		{
			LevelToLoad=3;
			Application.LoadLevel (11);
		}

	}

	public void SelectLevelFourButton()
	{
		if (PlayerPrefs.GetInt("Level04")==1){

			LevelToLoad=4;
			Application.LoadLevel (11);
		}

	}

	public void SelectLevelFiveButton()
	{
		if (PlayerPrefs.GetInt("Level05")==1){
			LevelToLoad=5;
			Application.LoadLevel (11);
			}

	}

	public void SelectLevelSixButton()
	{
		if (PlayerPrefs.GetInt("Level06")==1){
			LevelToLoad=6;
			Application.LoadLevel (11);
			}

	}

	public void SelectLevelSevenButton()
	{
		if (PlayerPrefs.GetInt("Level07")==1){
			LevelToLoad=7;
			Application.LoadLevel (11);
		}

	}

	public void SelectLevelEightButton()
	{
		if (PlayerPrefs.GetInt("Level08")==1){
			LevelToLoad=8;
			Application.LoadLevel (11);
		}

	}

	public void SelectLevelNineButton()
	{
		if (PlayerPrefs.GetInt("Level09")==1){
			LevelToLoad=9;
			Application.LoadLevel (11);
		}

	}

	public void SelectLevelTenButton()
	{
		if (PlayerPrefs.GetInt("Level10")==1){
			LevelToLoad=10;
			Application.LoadLevel (11);
		}

	}

}
