/*
 * Cycles one ad panel through the four LanteVexADS ads every switch_Timer seconds and opens the
 * link of the ad currently shown when the button is pressed. Start records the configured
 * interval. Unless ADSUNLOCK is 1, it also hides the container until LanteVexADS.adsAreReady,
 * polling once a second. Update does not wait for Start's coroutine: it counts down and swaps the
 * content whenever the timer reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GambitWebRevolvingAD : MonoBehaviour
{

    public GameObject adContainer;
    public RawImage icon_quad;
    public Text heading, body;

    public float switch_Timer = 2f;
    private string adLinkToOpen;
    /// <summary>
    /// Copy of the inspector value of switch_Timer taken in Start, used to restart the countdown
    /// because switch_Timer itself is decremented each frame.
    /// </summary>
    float switchInterval;
    int counter = 0;

    IEnumerator Start()
    {
        switchInterval = switch_Timer;

        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {

            adContainer.SetActive(false);

            while (!LanteVexADS.adsAreReady)
            {
                yield return new WaitForSeconds(1f);
            }

            adContainer.SetActive(true);
        }
    }

    public void Update()
    {

        if (switch_Timer >= 0)
            switch_Timer -= Time.deltaTime;

        // With the default 2 seconds, the first ad is filled in about 2 seconds after start and
        // the next one every 2 seconds after that.
        if (switch_Timer <= 0)
        {

            switch_Timer = switchInterval;

            switch (counter)
            {
                case 0:
                    icon_quad.texture = LanteVexADS.mainMenuAD.ad_Icon;
                    heading.text = LanteVexADS.mainMenuAD.ad_heading;
                    body.text = LanteVexADS.mainMenuAD.ad_body;
                    adLinkToOpen = LanteVexADS.mainMenuAD.ad_link;
                    break;
                case 1:
                    icon_quad.texture = LanteVexADS.loadingScreenAD.ad_Icon;
                    heading.text = LanteVexADS.loadingScreenAD.ad_heading;
                    body.text = LanteVexADS.loadingScreenAD.ad_body;
                    adLinkToOpen = LanteVexADS.loadingScreenAD.ad_link;
                    break;
                case 2:
                    icon_quad.texture = LanteVexADS.gameplayAD.ad_Icon;
                    heading.text = LanteVexADS.gameplayAD.ad_heading;
                    body.text = LanteVexADS.gameplayAD.ad_body;
                    adLinkToOpen = LanteVexADS.gameplayAD.ad_link;
                    break;
                case 3:
                    icon_quad.texture = LanteVexADS.panelsAD.ad_Icon;
                    heading.text = LanteVexADS.panelsAD.ad_heading;
                    body.text = LanteVexADS.panelsAD.ad_body;
                    adLinkToOpen = LanteVexADS.panelsAD.ad_link;
                    break;
            }

            // The counter runs 0, 1, 2, 3 and then wraps to 0, so the order repeats main menu,
            // loading screen, gameplay, panels.
            if (counter < 3)
                counter++;
            else
                counter = 0;
        }
    }

    public void ADLinkOpenButton()
    {
        Application.OpenURL(adLinkToOpen);
    }

}
