/*
 * Shows a hint panel for one second after the player-tagged collider first enters the trigger,
 * then hides the panel and disables the text; abc records the entry and Timer holds the remaining
 * display time.
 */
using UnityEngine;
using UnityEngine.UI;


public class HelpScript : MonoBehaviour {

    public GameObject HelpPanel;
    public Text HelpText;
    public float Timer;
    public bool abc;
    // Use this for initialization
    void Start () {
        abc = false;

        Timer = 1f;
    }
	
	// Update is called once per frame
	void Update () {
        if (abc == true)
        {
            if (Timer > 0f)
            {
                Timer -= Time.deltaTime;
                HelpPanel.SetActive(true);
                HelpText.text = "Reverse Your Tractor and Attach";
            }
            // Once the hint has expired this runs every frame, so the panel stays hidden and
            // re-entering the trigger does not bring it back.
            if (Timer <= 0f)
            {
                HelpPanel.SetActive(false);
                HelpText.enabled = false;
            }
        }
    }

    void OnTriggerEnter(Collider Col)
    {
        if(Col.gameObject.tag == "Player")
        {
            Debug.Log("abc");
            abc = true;
        }
        
    }
}
