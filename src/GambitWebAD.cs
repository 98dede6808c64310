/*
 * Fills one ad panel from the LanteVexADS ad for its chosen placement and opens that ad's link
 * when the button is pressed. Start runs as a coroutine. Unless the ADSUNLOCK preference is 1, it
 * hides the container and polls once a second until LanteVexADS.adsAreReady. It then shows the
 * container and copies the icon, heading, body and link from the ad matching thisAdPlacement. When
 * ADSUNLOCK is 1, the container is neither hidden nor shown here and adLinkToOpen is never
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GambitWebAD : MonoBehaviour
{
    public enum placements
    {
        MainMenu, Loading, Gameplay, Panels
    }

    public placements thisAdPlacement;
    public GameObject adContainer;
    public RawImage icon_quad;
    public Text heading, body;

    /// <summary>
    /// Assigned only in Start once ads are ready; ADLinkOpenButton passes it straight to
    /// Application.OpenURL.
    /// </summary>
    private string adLinkToOpen;

    IEnumerator Start()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {

            adContainer.SetActive(false);

            // Checked once per second rather than every frame, and the container stays hidden for
            // the whole wait.
            while (!LanteVexADS.adsAreReady)
            {
                yield return new WaitForSeconds(1f);
            }

            adContainer.SetActive(true);

            switch (thisAdPlacement)
            {
                case placements.MainMenu:
                    icon_quad.texture = LanteVexADS.mainMenuAD.ad_Icon;
                    heading.text = LanteVexADS.mainMenuAD.ad_heading;
                    body.text = LanteVexADS.mainMenuAD.ad_body;
                    adLinkToOpen = LanteVexADS.mainMenuAD.ad_link;
                    break;
                case placements.Loading:
                    icon_quad.texture = LanteVexADS.loadingScreenAD.ad_Icon;
                    heading.text = LanteVexADS.loadingScreenAD.ad_heading;
                    body.text = LanteVexADS.loadingScreenAD.ad_body;
                    adLinkToOpen = LanteVexADS.loadingScreenAD.ad_link;
                    break;
                case placements.Gameplay:
                    icon_quad.texture = LanteVexADS.gameplayAD.ad_Icon;
                    heading.text = LanteVexADS.gameplayAD.ad_heading;
                    body.text = LanteVexADS.gameplayAD.ad_body;
                    adLinkToOpen = LanteVexADS.gameplayAD.ad_link;
                    break;
                case placements.Panels:
                    icon_quad.texture = LanteVexADS.panelsAD.ad_Icon;
                    heading.text = LanteVexADS.panelsAD.ad_heading;
                    body.text = LanteVexADS.panelsAD.ad_body;
                    adLinkToOpen = LanteVexADS.panelsAD.ad_link;
                    break;
            }
        }
    }

    public void ADLinkOpenButton()
    {
        Application.OpenURL(adLinkToOpen);
    }
}
