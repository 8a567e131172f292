/*
 * Main-menu controller. Start shows the banner, starts analytics and reads the saved unlocked
 * level from PlayerPrefs, storing 1 on a first run. It then locks or unlocks fifteen level buttons
 * from that level. Each public handler except shadowdarkness sends an analytics event through
 * Manager.Client, then does one thing: show the level-select panel, load a scene, open an external
 * page, or play a rewarded video whose outcome is only logged. The level value is read once in
 * Start, so button states do not change while this menu stays open.
 */
using UnityEngine;
using UnityEngine.UI;
using SA.Analytics.Google;
using UnityEngine.Advertisements;

public class anamenu : MonoBehaviour {

    /// <summary>
    /// Level buttons in order. Button pN is unlocked when the saved level is at least N, so the
    /// slot order here must match the level order.
    /// </summary>
    public Button p1,p2,p3,p4,p5;
    public Button p6,p7,p8,p9,p10;
    public Button p11,p12,p13,p14,p15;
    /// <summary>
    /// Sprite shown on buttons whose level is not yet reached.
    /// </summary>
    public Sprite lockimage;
    /// <summary>
    /// Sprite that replaces lockimage once the saved level reaches that button's number.
    /// </summary>
    public Sprite unlockimage;
    /// <summary>
    /// Overlay shown by Level just before the scene load; it is hidden at Start.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Level-select panel, hidden at Start and shown by playbutton.
    /// </summary>
    public GameObject levelselect;
    /// <summary>
    /// Highest unlocked level, read from the "level" PlayerPrefs key and set to 1 when that key is
    /// missing or zero.
    /// </summary>
    int level;
	// Use this for initialization
	void Start () {
        AdmobMIRETRA._showBanner();
        Manager.StartTracking();
        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so zero is treated as a
        // first run.
        level = PlayerPrefs.GetInt("level");
        if (level == 0)
        { 
            // Persists level 1 so the first button is unlocked on this run and later ones; reading
            // it back keeps level equal to the stored value.
            PlayerPrefs.SetInt("level", 1);
            level = PlayerPrefs.GetInt("level");
        }
        // Both panels start hidden; loading only appears once a level is chosen.
        levelselect.SetActive(false);
        loading.SetActive(false);
        levelkontrol();
    }

    /// <summary>
    /// Applies the same three-part state to each of p1..p15 by threshold. With level 4, p1 to p4
    /// get unlockimage, an enabled Button and a visible Text, while p5 to p15 get lockimage, a
    /// disabled Button and a hidden Text. A disabled Button component stops that button from
    /// responding to clicks.
    /// </summary>
    void levelkontrol()
    {

        if (level >= 1)
        {
            p1.GetComponent<Image>().sprite = unlockimage;
            // GetComponent<Button> resolves a Button on the same GameObject, so this toggles
            // clickability; the Text found in its children is shown or hidden along with it.
            p1.GetComponent<Button>().enabled = true;
            p1.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p1.GetComponent<Image>().sprite = lockimage;
            p1.GetComponent<Button>().enabled = false;
            p1.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 2)
        {
            p2.GetComponent<Image>().sprite = unlockimage;
            p2.GetComponent<Button>().enabled = true;
            p2.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p2.GetComponent<Image>().sprite = lockimage;
            p2.GetComponent<Button>().enabled = false;
            p2.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 3)
        {
            p3.GetComponent<Image>().sprite = unlockimage;
            p3.GetComponent<Button>().enabled = true;
            p3.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p3.GetComponent<Image>().sprite = lockimage;
            p3.GetComponent<Button>().enabled = false;
            p3.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 4)
        {
            p4.GetComponent<Image>().sprite = unlockimage;
            p4.GetComponent<Button>().enabled = true;
            p4.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p4.GetComponent<Image>().sprite = lockimage;
            p4.GetComponent<Button>().enabled = false;
            p4.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 5)
        {
            p5.GetComponent<Image>().sprite = unlockimage;
            p5.GetComponent<Button>().enabled = true;
            p5.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p5.GetComponent<Image>().sprite = lockimage;
            p5.GetComponent<Button>().enabled = false;
            p5.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 6)
        {
            p6.GetComponent<Image>().sprite = unlockimage;
            p6.GetComponent<Button>().enabled = true;
            p6.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p6.GetComponent<Image>().sprite = lockimage;
            p6.GetComponent<Button>().enabled = false;
            p6.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 7)
        {
            p7.GetComponent<Image>().sprite = unlockimage;
            p7.GetComponent<Button>().enabled = true;
            p7.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p7.GetComponent<Image>().sprite = lockimage;
            p7.GetComponent<Button>().enabled = false;
            p7.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 8)
        {
            p8.GetComponent<Image>().sprite = unlockimage;
            p8.GetComponent<Button>().enabled = true;
            p8.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p8.GetComponent<Image>().sprite = lockimage;
            p8.GetComponent<Button>().enabled = false;
            p8.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 9)
        {
            p9.GetComponent<Image>().sprite = unlockimage;
            p9.GetComponent<Button>().enabled = true;
            p9.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p9.GetComponent<Image>().sprite = lockimage;
            p9.GetComponent<Button>().enabled = false;
            p9.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 10)
        {
            p10.GetComponent<Image>().sprite = unlockimage;
            p10.GetComponent<Button>().enabled = true;
            p10.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p10.GetComponent<Image>().sprite = lockimage;
            p10.GetComponent<Button>().enabled = false;
            p10.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 11)
        {
            p11.GetComponent<Image>().sprite = unlockimage;
            p11.GetComponent<Button>().enabled = true;
            p11.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p11.GetComponent<Image>().sprite = lockimage;
            p11.GetComponent<Button>().enabled = false;
            p11.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 12)
        {
            p12.GetComponent<Image>().sprite = unlockimage;
            p12.GetComponent<Button>().enabled = true;
            p12.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p12.GetComponent<Image>().sprite = lockimage;
            p12.GetComponent<Button>().enabled = false;
            p12.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 13)
        {
            p13.GetComponent<Image>().sprite = unlockimage;
            p13.GetComponent<Button>().enabled = true;
            p13.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p13.GetComponent<Image>().sprite = lockimage;
            p13.GetComponent<Button>().enabled = false;
            p13.GetComponentInChildren<Text>().enabled = false;
        }
        if (level >= 14)
        {
            p14.GetComponent<Image>().sprite = unlockimage;
            p14.GetComponent<Button>().enabled = true;
            p14.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p14.GetComponent<Image>().sprite = lockimage;
            p14.GetComponent<Button>().enabled = false;
            p14.GetComponentInChildren<Text>().enabled = false;
        }
        // A saved level above 15 leaves every button unlocked, since no button beyond p15 is
        // handled.
        if (level >= 15)
        {
            p15.GetComponent<Image>().sprite = unlockimage;
            p15.GetComponent<Button>().enabled = true;
            p15.GetComponentInChildren<Text>().enabled = true;
        }
        else
        {
            p15.GetComponent<Image>().sprite = lockimage;
            p15.GetComponent<Button>().enabled = false;
            p15.GetComponentInChildren<Text>().enabled = false;
        }
    }

    /// <summary>
    /// Loads the scene named by lev, activating the loading overlay first so it is up while the
    /// load proceeds; the analytics event is sent after the load call.
    /// </summary>
    public void Level(string lev)
    {
        loading.SetActive(true);
        Application.LoadLevel(lev);
        Manager.Client.SendEventHit("menu", "level", "buton", 1, false);
    }

	/// <summary>
	/// Hides the banner, then opens the level-select panel; the "play" action distinguishes this
	/// press from the other menu events.
	/// </summary>
	public void playbutton () {
        AdmobMIRETRA._hideBanner();
        // Every handler here uses category "menu", label "buton" and value 1, varying only the
        // action string.
        Manager.Client.SendEventHit("menu", "play", "buton", 1, false);
        levelselect.SetActive(true);
	}

	/// <summary>
	/// Logs the "more" action, then opens an external store page; oyunreklam opens the same page
	/// under a different action.
	/// </summary>
	public void morebutton () {
        Manager.Client.SendEventHit("menu", "more", "buton", 1, false);
        Application.OpenURL ("market://details?id=com.example.gameone");
	}

	/// <summary>
	/// Logs the "facebook" action, then opens an external social page.
	/// </summary>
	public void facebutton () {
        Manager.Client.SendEventHit("menu", "facebook", "buton", 1, false);
        Application.OpenURL ("https://www.facebook.com/examplestudio");
	}

	public void oyunreklam () {
        Manager.Client.SendEventHit("menu", "reklam", "buton", 1, false);
		Application.OpenURL ("market://details?id=com.example.gameone");
	}
    /// <summary>
    /// Same as oyunreklam except for the action string and the store page it opens.
    /// </summary>
    public void oyunreklam2()
    {
        Manager.Client.SendEventHit("menu", "reklam2", "buton", 1, false);
        Application.OpenURL("market://details?id=com.example.gametwo");
    }

    /// <summary>
    /// The event is logged on every press, even when no video is ready. If the "rewardedVideo"
    /// placement is not ready, nothing is shown and HandleShowResult is never called.
    /// </summary>
    public void ShowRewardedAd()
    {
        Manager.Client.SendEventHit("menu", "videoreklam", "buton", 1, false);

        if (Advertisement.IsReady("rewardedVideo"))
        {
            // Registers HandleShowResult to receive the outcome of this show.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Logs each of the three outcomes; no game state, reward or PlayerPrefs value changes here.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            // A failure is logged as an error, not as an info message.
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// Opens another store page and, unlike the other link handlers, sends no analytics event
    /// first.
    /// </summary>
    public void shadowdarkness (){
		Application.OpenURL ("market://details?id=com.example.gamethree");	
	}

}
