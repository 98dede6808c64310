/*
 * Downloads an XML ad configuration once per run, keeps its switches and house-ad contents in
 * static fields, and then sends game events to third-party ad networks or to an in-house
 * interstitial. Start runs as a coroutine with five steps: it fetches the XML from URL, copies the
 * single-value tags into static strings, collects each ad_placement element into a dictionary,
 * shows a StartApp splash if enabled, and then downloads five images in turn to fill interAD and
 * the four banner slots. Each public event method, such as PauseGameAD, reads the code string for
 * its event and calls one private Placement method. That method checks the global ad switch and
 * the ADSUNLOCK player preference, then picks the first ready network in a fixed order. All state
 * is static, so the event methods work from any scene, but until the download succeeds showads is
 * empty and they show nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;


using UnityEngine.Analytics;

/// <summary>
/// If another instance starts later, the static once flag skips the download, and that instance
/// only rebinds gambitInterstitial to its own GambitInter component.
/// </summary>
public class LanteVexADS : MonoBehaviour {
    /// <summary>
    /// Read only by the Start that runs while once is still false; later instances ignore their own
    /// value.
    /// </summary>
    public string URL;
    /// <summary>
    /// Reassigned from the GambitInter component on the same GameObject by every Start and null if
    /// that component is absent. Placement06_Short, Placement07_Short and every long placement
    /// start its ShowInter coroutine through this field.
    /// </summary>
    public static GambitInter gambitInterstitial;

    public static string version_number, moreGames_link;
    /// <summary>
    /// interIsReady turns true as soon as interAD has its image and link, which are fetched first.
    /// adsAreReady turns true only after all four banner slots are filled. once is set after the
    /// first attempt whether or not the server answered.
    /// </summary>
    public static bool adsAreReady, interIsReady, once;
    /// <summary>
    /// Of these three, only vunglePlacementID_Static is read in this class, by every Vungle check
    /// and call; nothing here assigns it.
    /// </summary>
    public static string vunglePlacementID_Static, admobRewardedID_Static, admobNativeID_Static;

    /// <summary>
    /// Two-digit codes copied from the XML. showads and showSplash act as switches that are on only
    /// for exactly "01". The other six choose a placement per event. All start empty, and an empty
    /// event code selects that event's default placement, but while showads is also empty that
    /// placement shows nothing.
    /// </summary>
    public static string pauseAD = string.Empty, failedAD = string.Empty, completeAD = string.Empty, loadingAD = string.Empty,
            exitAD = string.Empty, backAD = string.Empty, showSplash = string.Empty, showads = string.Empty;

    /// <summary>
    /// Content of one house ad. The strings start empty rather than null, while ad_Icon stays null
    /// until Start assigns the downloaded texture.
    /// </summary>
    public class Ad_Contents
    {
        public Texture2D ad_Icon;
        public string ad_heading, ad_body, ad_link;

        public Ad_Contents()
        {
            ad_heading = string.Empty;
            ad_body = string.Empty;
            ad_link = string.Empty;
        }
    }

    /// <summary>
    /// Filled from ad_placement elements 0 to 3 in document order: main menu, loading screen,
    /// gameplay and panels. interAD comes from element 4 and receives only an icon and a link,
    /// never a heading or body.
    /// </summary>
    public static Ad_Contents mainMenuAD = new Ad_Contents();
    public static Ad_Contents loadingScreenAD = new Ad_Contents();
    public static Ad_Contents gameplayAD = new Ad_Contents();
    public static Ad_Contents panelsAD = new Ad_Contents();
    public static Ad_Contents interAD = new Ad_Contents();

    /// <summary>
    /// Scratch values reused for every placement by TryGetValue. A missing key sets the variable to
    /// null, and that null is then copied into the matching Ad_Contents field.
    /// </summary>
    private string image_url = string.Empty, heading_text = string.Empty, body_text = string.Empty, game_link = string.Empty;
    /// <summary>
    /// The dictionary for the ad_placement element being read. A new one is created per element, so
    /// every list entry is a distinct dictionary.
    /// </summary>
    private Dictionary<string, string> ad;
    /// <summary>
    /// Entries keep the document order of the ad_placement elements, which the index-based reads in
    /// Start rely on.
    /// </summary>
    List<Dictionary<string, string>> Ads_Placements = new List<Dictionary<string, string>>();


    // Use this for initialization
    IEnumerator Start () {
        // Because Start returns IEnumerator, Unity runs it as a coroutine, and each yield waits
        // for a download to finish. DontDestroyOnLoad keeps this object, and its GambitInter
        // component, alive through scene loads.
        DontDestroyOnLoad(gameObject);

        gambitInterstitial = GetComponent<GambitInter>();

        // The static check limits the download to a single attempt per run, even when a new scene
        // brings another copy of this object.
        if (!once)
        {            
            // The coroutine resumes only when the request completes. On error nothing is parsed,
            // so every code string keeps its empty default.
            WWW www = new WWW(URL);
            yield return www;
            Debug.Log("Connecting to server");
            if (www.error != null)
            {
                Debug.Log("Connection Error");
            }
            else
            {
                Debug.Log("Reading File");

                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps the parser from fetching external resources, such as DTDs,
                // that the downloaded text refers to.
                xmlDoc.XmlResolver = null;
                // LoadXml throws XmlException on malformed text. That ends the coroutine before
                // once is set, so the next instance to start would try again.
                xmlDoc.LoadXml(www.text); // load the file.

                // GetElementsByTagName searches the whole document. If a tag occurs more than
                // once, the loop leaves the last occurrence's text in the field. A missing tag
                // leaves the field at its previous value.
                XmlNodeList game_version = xmlDoc.GetElementsByTagName("game_version");
                foreach (XmlNode item in game_version)
                {
                    if (item.Name == "game_version")
                    {
                        version_number = item.InnerText;
                    }
                }

                // This is the master switch checked by every placement. Only "01" enables ads; any
                // other value, such as "1" or "00", turns all of them off.
                XmlNodeList show_ads = xmlDoc.GetElementsByTagName("show_ads");
                foreach (XmlNode item in show_ads)
                {
                    if (item.Name == "show_ads")
                    {
                        showads = item.InnerText;
                    }
                }

                // Read only by StartAppShowSplash, which also requires "01".
                XmlNodeList show_splash = xmlDoc.GetElementsByTagName("show_splash");
                foreach (XmlNode item in show_splash)
                {
                    if (item.Name == "show_splash")
                    {
                        showSplash = item.InnerText;
                    }
                }

                // The event codes below are matched as exact strings in the switch statements. For
                // example, "4" instead of "04" matches no case, and that event then shows nothing.
                XmlNodeList loading_screen = xmlDoc.GetElementsByTagName("loading_screen");
                foreach (XmlNode item in loading_screen)
                {
                    if (item.Name == "loading_screen")
                    {
                        loadingAD = item.InnerText;
                    }
                }

                XmlNodeList exit_game = xmlDoc.GetElementsByTagName("exit_game");
                foreach (XmlNode item in exit_game)
                {
                    if (item.Name == "exit_game")
                    {
                        exitAD = item.InnerText;
                    }
                }

                XmlNodeList back_button = xmlDoc.GetElementsByTagName("back_button");
                foreach (XmlNode item in back_button)
                {
                    if (item.Name == "back_button")
                    {
                        backAD = item.InnerText;
                    }
                }

                XmlNodeList pause_game = xmlDoc.GetElementsByTagName("pause_game");
                foreach (XmlNode item in pause_game)
                {
                    if (item.Name == "pause_game")
                    {
                        pauseAD = item.InnerText;
                    }
                }

                XmlNodeList level_complete = xmlDoc.GetElementsByTagName("level_complete");
                foreach (XmlNode item in level_complete)
                {
                    if (item.Name == "level_complete")
                    {
                        completeAD = item.InnerText;
                    }
                }

                XmlNodeList level_failed = xmlDoc.GetElementsByTagName("level_failed");
                foreach (XmlNode item in level_failed)
                {
                    if (item.Name == "level_failed")
                    {
                        failedAD = item.InnerText;
                    }
                }

                // Unlike the event codes, this field starts null and stays null if the tag is
                // missing.
                XmlNodeList more_games = xmlDoc.GetElementsByTagName("moregames_link");
                foreach (XmlNode item in more_games)
                {
                    if (item.Name == "moregames_link")
                    {
                        moreGames_link = item.InnerText;
                    }
                }

                // Only children named image_url, heading_text, body_text or game_link are copied;
                // other children are ignored. Dictionary.Add throws ArgumentException if one
                // placement repeats any of these four names.
                XmlNodeList ads_list = xmlDoc.GetElementsByTagName("ad_placement");// name of the parent
                foreach (XmlNode item in ads_list)
                {
                    XmlNodeList content = item.ChildNodes;
                    ad = new Dictionary<string, string>();
                    foreach (XmlNode adNode in content)
                    {
                        if (adNode.Name == "image_url")
                        {
                            this.ad.Add(adNode.Name, adNode.InnerText);
                        }

                        if (adNode.Name == "heading_text")
                        {
                            this.ad.Add(adNode.Name, adNode.InnerText);
                        }

                        if (adNode.Name == "body_text")
                        {
                            this.ad.Add(adNode.Name, adNode.InnerText);
                        }

                        if (adNode.Name == "game_link")
                        {
                            this.ad.Add(adNode.Name, adNode.InnerText);
                        }
                    }

                    // Each element is added even when it had none of the four children, so the
                    // index positions still follow document order.
                    Ads_Placements.Add(ad);
                }

                // show StartApp splash ad if enabled
                StartAppShowSplash();

                // Requires at least five ad_placement elements. With fewer, this index throws
                // ArgumentOutOfRangeException, which ends the coroutine before any ad is marked
                // ready and before once is set. The interstitial is fetched first so interIsReady
                // turns true before the four banners load.
                Ads_Placements[4].TryGetValue("image_url", out image_url);
                WWW adimage = new WWW(image_url);
                yield return adimage;
                Debug.Log("Retrieving ADs");
                interAD.ad_Icon = adimage.texture;
                Ads_Placements[4].TryGetValue("game_link", out game_link);
                interAD.ad_link = game_link;
                // set inter to true
                interIsReady = true;
                
                // Placements 0 to 3 fill the banner slots one after another. Each waits for its
                // own image, so the total wait is the sum of four downloads.
                Ads_Placements[0].TryGetValue("image_url", out image_url);
                WWW ad0image = new WWW(image_url);
                yield return ad0image;
                Debug.Log("Retrieving ADs");
                mainMenuAD.ad_Icon = ad0image.texture;
                Ads_Placements[0].TryGetValue("heading_text", out heading_text);
                mainMenuAD.ad_heading = heading_text;
                Ads_Placements[0].TryGetValue("body_text", out body_text);
                mainMenuAD.ad_body = body_text;
                Ads_Placements[0].TryGetValue("game_link", out game_link);
                mainMenuAD.ad_link = game_link;


                Ads_Placements[1].TryGetValue("image_url", out image_url);
                WWW ad1image = new WWW(image_url);
                yield return ad1image;
                Debug.Log("Retrieving ADs");
                loadingScreenAD.ad_Icon = ad1image.texture;
                Ads_Placements[1].TryGetValue("heading_text", out heading_text);
                loadingScreenAD.ad_heading = heading_text;
                Ads_Placements[1].TryGetValue("body_text", out body_text);
                loadingScreenAD.ad_body = body_text;
                Ads_Placements[1].TryGetValue("game_link", out game_link);
                loadingScreenAD.ad_link = game_link;

                Ads_Placements[2].TryGetValue("image_url", out image_url);
                WWW ad2image = new WWW(image_url);
                yield return ad2image;
                Debug.Log("Retrieving ADs");
                gameplayAD.ad_Icon = ad2image.texture;
                Ads_Placements[2].TryGetValue("heading_text", out heading_text);
                gameplayAD.ad_heading = heading_text;
                Ads_Placements[2].TryGetValue("body_text", out body_text);
                gameplayAD.ad_body = body_text;
                Ads_Placements[2].TryGetValue("game_link", out game_link);
                gameplayAD.ad_link = game_link;


                Ads_Placements[3].TryGetValue("image_url", out image_url);
                WWW ad3image = new WWW(image_url);
                yield return ad3image;
                Debug.Log("Retrieving ADs");
                panelsAD.ad_Icon = ad3image.texture;
                Ads_Placements[3].TryGetValue("heading_text", out heading_text);
                panelsAD.ad_heading = heading_text;
                Ads_Placements[3].TryGetValue("body_text", out body_text);
                panelsAD.ad_body = body_text;
                Ads_Placements[3].TryGetValue("game_link", out game_link);
                panelsAD.ad_link = game_link;
                // set ads to true
                adsAreReady = true;

                Debug.Log("Displaying ADs");
            }            
            // Set on both the success and the error path, so a failed connection is not retried
            // while the static fields keep their values.
            once = true;
        }
    }

    /// <summary>
    /// Also called by Start right after parsing, so the splash can appear before any ad image has
    /// downloaded. PlayerPrefs.GetInt returns 0 for an unset key, so ads stay on until ADSUNLOCK is
    /// stored as 1.
    /// </summary>
    public static void StartAppShowSplash()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1 && showSplash == "01")
        {
            StartApp.StartAppWrapper.showSplash();
        }
    }

    /// <summary>
    /// Routes the back button to a short placement. An empty code falls back to Placement05_Short,
    /// which is StartApp only. A value outside "01" to "07" and the empty string, such as "08",
    /// matches no case and shows nothing.
    /// </summary>
    public static void BackButtonAD()
    {
        switch (backAD)
        {
            case "01":
                Placement01_Short();
                break;
            case "02":
                Placement02_Short();
                break;
            case "03":
                Placement03_Short();
                break;
            case "04":
                Placement04_Short();
                break;
            case "05":
                Placement05_Short();
                break;
            case "06":
                Placement06_Short();
                break;
            case "07":
                Placement07_Short();
                break;
            case "":
                Placement05_Short();
                break;
        }
    }

    /// <summary>
    /// An empty exitAD falls back to Placement03_Short, which tries Vungle and then StartApp.
    /// </summary>
    public static void ExitGameAD()
    {
        switch (exitAD)
        {
            case "01":
                Placement01_Short();
                break;
            case "02":
                Placement02_Short();
                break;
            case "03":
                Placement03_Short();
                break;
            case "04":
                Placement04_Short();
                break;
            case "05":
                Placement05_Short();
                break;
            case "06":
                Placement06_Short();
                break;
            case "07":
                Placement07_Short();
                break;
            case "":
                Placement03_Short();
                break;
        }
    }

    /// <summary>
    /// An empty loadingAD falls back to Placement01_Short, which tries AdMob and then StartApp.
    /// </summary>
    public static void LoadingScreenAD()
    {
        switch (loadingAD)
        {
            case "01":
                Placement01_Short();
                break;
            case "02":
                Placement02_Short();
                break;
            case "03":
                Placement03_Short();
                break;
            case "04":
                Placement04_Short();
                break;
            case "05":
                Placement05_Short();
                break;
            case "06":
                Placement06_Short();
                break;
            case "07":
                Placement07_Short();
                break;
            case "":
                Placement01_Short();
                break;
        }
    }

    /// <summary>
    /// Long events accept "01" to "08" and use the longer fallback chains. An empty pauseAD selects
    /// Placement04_Long.
    /// </summary>
    public static void PauseGameAD()
    {
        switch (pauseAD)
        {
            case "01":
                Placement01_Long();
                break;
            case "02":
                Placement02_Long();
                break;
            case "03":
                Placement03_Long();
                break;
            case "04":
                Placement04_Long();
                break;
            case "05":
                Placement05_Long();
                break;
            case "06":
                Placement06_Long();
                break;
            case "07":
                Placement07_Long();
                break;
            case "08":
                Placement08_Long();
                break;
            case "":
                Placement04_Long();
                break;
        }
    }

    /// <summary>
    /// An empty failedAD selects Placement05_Long, which tries Heyzap first.
    /// </summary>
    public static void LevelFailedAD()
    {
        switch (failedAD)
        {
            case "01":
                Placement01_Long();
                break;
            case "02":
                Placement02_Long();
                break;
            case "03":
                Placement03_Long();
                break;
            case "04":
                Placement04_Long();
                break;
            case "05":
                Placement05_Long();
                break;
            case "06":
                Placement06_Long();
                break;
            case "07":
                Placement07_Long();
                break;
            case "08":
                Placement08_Long();
                break;
            case "":
                Placement05_Long();
                break;
        }
    }

    /// <summary>
    /// An empty completeAD selects Placement01_Long, which tries Vungle first.
    /// </summary>
    public static void LevelCompletedAD()
    {
        switch (completeAD)
        {
            case "01":
                Placement01_Long();
                break;
            case "02":
                Placement02_Long();
                break;
            case "03":
                Placement03_Long();
                break;
            case "04":
                Placement04_Long();
                break;
            case "05":
                Placement05_Long();
                break;
            case "06":
                Placement06_Long();
                break;
            case "07":
                Placement07_Long();
                break;
            case "08":
                Placement08_Long();
                break;
            case "":
                Placement01_Long();
                break;
        }
    }

    /// <summary>
    /// Each short placement tries one network and then falls back. Every placement first requires
    /// showads to be "01" and ADSUNLOCK not to be 1. Here the AdMob interstitial is used if ready;
    /// otherwise StartApp is used.
    /// </summary>
    static void Placement01_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                // The next interstitial is requested right after one is shown, so a later call can
                // find one ready again. Every StartApp, Vungle, Heyzap and AdMob show in this
                // class is paired with a load or fetch in the same way.
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Unity Ads is used if ready, otherwise StartApp. No load call follows the Unity Ads show
    /// here.
    /// </summary>
    static void Placement02_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Vungle is used for vunglePlacementID_Static if an ad is available there, otherwise StartApp.
    /// </summary>
    static void Placement03_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Heyzap is used if an interstitial is available, with Fetch called after Show; otherwise
    /// StartApp.
    /// </summary>
    static void Placement04_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// StartApp only. No readiness check is made before showing.
    /// </summary>
    static void Placement05_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
        }
    }

    /// <summary>
    /// The in-house interstitial is used only when interIsReady is true, which needs the first
    /// Start to have loaded interAD. Otherwise StartApp is used.
    /// </summary>
    static void Placement06_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (interIsReady)
            {
                // StartCoroutine with a string finds the coroutine by method name at run time, so
                // renaming ShowInter on GambitInter breaks this call without a compile error.
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// AdMob is used if ready. Otherwise the in-house interstitial is started whether or not
    /// interIsReady is true, and StartApp is never tried.
    /// </summary>
    static void Placement07_Short()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
        }
    }

    /// <summary>
    /// Each long placement walks a priority chain: four networks, then the in-house interstitial if
    /// interIsReady, then StartApp as the last resort. Only the first ready option is shown. The
    /// order here is Vungle, Unity Ads, Heyzap, AdMob.
    /// </summary>
    static void Placement01_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: Vungle, Heyzap, Unity Ads, AdMob. Example: with pauseAD "02", no Vungle ad and a
    /// Heyzap ad available, Heyzap is shown and fetched, and Unity Ads is never asked.
    /// </summary>
    static void Placement02_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: Unity Ads, AdMob, Heyzap, Vungle.
    /// </summary>
    static void Placement03_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: Unity Ads, Vungle, Heyzap, AdMob. PauseGameAD uses this one when pauseAD is empty.
    /// </summary>
    static void Placement04_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: Heyzap, Unity Ads, Vungle, AdMob. LevelFailedAD uses this one when failedAD is empty.
    /// </summary>
    static void Placement05_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: Heyzap, AdMob, Unity Ads, Vungle.
    /// </summary>
    static void Placement06_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: AdMob, Unity Ads, Vungle, Heyzap.
    /// </summary>
    static void Placement07_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }

    /// <summary>
    /// Order: AdMob, Heyzap, Vungle, Unity Ads. Only code "08" from one of the three long events
    /// reaches this chain.
    /// </summary>
    static void Placement08_Long()
    {
        if (showads == "01" && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {
                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
            }
            else if (Vungle.isAdvertAvailable(vunglePlacementID_Static))
            {
                Vungle.playAd(vunglePlacementID_Static);
                Vungle.loadAd(vunglePlacementID_Static);
            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
            }
            else if (interIsReady)
            {
                gambitInterstitial.StartCoroutine("ShowInter");
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
    }


    /// <summary>
    /// Asks Unity Analytics DataPrivacy for the privacy page URL and passes Success_Fetch as the
    /// success callback. No failure handler is given, so this class reacts only when the fetch
    /// succeeds.
    /// </summary>
    public static void DataProtectionPolicyButton ()
    {
        DataPrivacy.FetchPrivacyUrl(Success_Fetch, null);
    }

    /// <summary>
    /// Receives the fetched URL and hands it to Application.OpenURL, which opens it outside the
    /// game.
    /// </summary>
    public static void Success_Fetch(string url)
    {
        Application.OpenURL(url);
    }
}
