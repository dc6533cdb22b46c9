/*
 * Runs the main menu. Start loads the saved sound and control settings from PlayerPrefs into the
 * sound toggle and the three control-choice buttons, then opens either the main menu or the level
 * selection, depending on the static levelPanelOn. It also loads and shows interstitial and
 * rewarded-video ads. PlayerPrefs is the shared store: "Coins" is raised by the ad reward and
 * lowered by vehicle purchases, and "Level", "CarSelected" and "Controls" are written here for the
 * gameplay scene to read. Start must run before ShowRewardedAd, because Start sets
 * rewardBasedVideo and requests the first ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class CanvasPanelHandler : MonoBehaviour
{
	public GameObject MainMenu;
	public GameObject LevelSelection;
	public GameObject loadingPanel;
	public GameObject settingPanel;
	public GameObject PermissionPanelForMoreApps;

	/// <summary>
	/// Set in Start, so it holds whichever instance started last.
	/// </summary>
	public static CanvasPanelHandler Instance;
	public Toggle soundToggle;
	public Sprite toggleOn, toggleoff;
	public GameObject arrowButton;
	public GameObject tiltButton;
	public GameObject steeringButton;

	public static bool levelPanelOn;
	/// <summary>
	/// Static fields keep their values across scene loads for the whole app session.
	/// </summary>
	public static bool mute, check;
	Color32 selectedColor, unSelectedColor;
	int counter;
    private RewardBasedVideoAd rewardBasedVideo;

    bool AdhasShown;

    public GameObject ResultImage;
    public string rewardedAdID;

    public Text coins_Text;

	void Start()
	{

		// A "Volume" of 0 (never saved) or 1 means sound on; SoundToggle saves 2 for off.
		if (PlayerPrefs.GetInt("Volume") == 1 || PlayerPrefs.GetInt("Volume") == 0)
		{
			soundToggle.GetComponentInChildren<Image>().sprite = toggleOn;
			AudioListener.volume = 1;
			mute = false;
		}
		else
		{
			soundToggle.GetComponentInChildren<Image>().sprite = toggleOn;
			AudioListener.volume = 0;
			mute = true;
		}

		// GetString returns an empty string for a missing key, so a first run falls back to
		// Steering. The chosen button then shows child 0 and hides child 1; the other buttons keep
		// their scene state.
		if (PlayerPrefs.GetString("Controls") == string.Empty)
		{
			PlayerPrefs.SetString("Controls", "Steering");
		}
		if (PlayerPrefs.GetString("Controls") == "Arrows")
		{
			arrowButton.transform.GetChild(0).gameObject.SetActive(true);
			arrowButton.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if (PlayerPrefs.GetString("Controls") == "Steering")
		{
			steeringButton.transform.GetChild(0).gameObject.SetActive(true);
			steeringButton.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if (PlayerPrefs.GetString("Controls") == "Tilt")
		{
			tiltButton.transform.GetChild(0).gameObject.SetActive(true);
			tiltButton.transform.GetChild(1).gameObject.SetActive(false);
		}

        coins_Text.text = PlayerPrefs.GetInt("Coins", 0).ToString();

        Instance = this;
		Time.timeScale = 1f;
		if (levelPanelOn == false)
		{
			MainMenu.gameObject.SetActive(true);
		}
		else
		{
			LevelSelection.gameObject.SetActive(true);
		}
		selectedColor = new Color32(255, 180, 0, 255);
		unSelectedColor = new Color32(255, 255, 255, 255);
		counter = 1;
		// mute was just set from the saved volume; this second pass sets the toggle's isOn and its
		// on/off sprite to match.
		if (mute == false)
		{
			AudioListener.volume = 1;
			soundToggle.GetComponentInChildren<Image>().sprite = toggleOn;
			soundToggle.isOn = true;
		}
		else
		{
			AudioListener.volume = 0;
			soundToggle.GetComponentInChildren<Image>().sprite = toggleoff;
			soundToggle.isOn = false;
		}

        // Requested early so an interstitial can be ready when interstAd runs.
        GoogleMobileAdsScript.Instance.RequestInterstitial();


        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardBasedVideo();
        // Reward handling runs through this event, not through the show call. The ad object is
        // shared by every menu, so OnDestroy takes the handler off again.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;


        ResultImage.SetActive(false);
    }

    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
    }

    public void RequestRewardBasedVideo()
    {
        // Sends a plain request with no targeting, using the ad unit ID set in the Inspector.
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedAdID);
    }
    public void ShowRewardedAd()
    {
        // After a successful Show, the next video is requested at once. If no video is loaded, a
        // message appears instead and Setoff hides it after 2 seconds.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            RequestRewardBasedVideo();

        }
        else
        {
            ResultImage.SetActive(true);
            ResultImage.GetComponentInChildren<Text>().text = "Sorry, the  ad     is   not   available";
            Invoke("Setoff", 2f);
        }
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        ResultImage.SetActive(true);
        ResultImage.GetComponentInChildren<Text>().text = "Great, you     have     been      rewarded    with       100     coins";
        Invoke("Setoff", 2f);
        // A missing "Coins" key reads as 0, so each reward adds 100 (250 becomes 350). The Update
        // refresh shows the new total.
        PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins")) + 100);

    }
    void Setoff()
    {
        ResultImage.SetActive(false);
        AdhasShown = false;
    }

    /// <summary>
    /// The AudioSource stays enabled for 0.8 seconds, and then audioFalse disables it.
    /// </summary>
    public void ButtonClickSound()
	{
		GetComponent<AudioSource>().enabled = true;
		Invoke("audioFalse", 0.8f);
	}
	void audioFalse()
	{
		GetComponent<AudioSource>().enabled = false;
	}
	// Update is called once per frame
	void Update()
	{
		// Refreshed every frame because the coin total changes outside this class's own calls, for
		// example in the reward callback.
		coins_Text.text = PlayerPrefs.GetInt("Coins", 0).ToString();
	}

	/// <summary>
	/// Saves the level and fills in defaults: car 1 if none is chosen, Steering if no control is
	/// saved. It only shows the loading panel and does not load a scene itself.
	/// </summary>
	public void PlayLevel(int n)
	{
		PlayerPrefs.SetInt("Level", n);
		if (PlayerPrefs.GetInt("CarSelected") == 0)
		{
			PlayerPrefs.SetInt("CarSelected", 1);
		}
		if (PlayerPrefs.GetString("Controls") == string.Empty)
		{
			PlayerPrefs.SetString("Controls", "Steering");
		}
		loadingPanel.SetActive(true);
	}
	public void mainMenu()
	{
		LevelSelection.SetActive(false);
		loadingPanel.SetActive(false);
		MainMenu.SetActive(true);
	}
	public void settings()
	{
		settingPanel.SetActive(true);
	}
	public void interstAd()
	{
		GoogleMobileAdsScript.Instance.ShowInterstitial();
		GoogleMobileAdsScript.Instance.RequestInterstitial();
	}
	/// <summary>
	/// Reads isOn after the toggle has already changed and saves 1 for on or 2 for off, the values
	/// Start checks.
	/// </summary>
	public void SoundToggle()
	{
		if (soundToggle.isOn)
		{
			PlayerPrefs.SetInt("Volume", 1);
			soundToggle.GetComponentInChildren<Image>().sprite = toggleOn;
			AudioListener.volume = 1;
			mute = false;
		}
		else
		{
			PlayerPrefs.SetInt("Volume", 2);
			soundToggle.GetComponentInChildren<Image>().sprite = toggleoff;
			AudioListener.volume = 0;
			mute = true;
		}
	}


    public void BuyVehicle(GameObject buyButton)
    {
        bool Purchase = true;
        // The price is the text of the button's first child's second child, so that label must
        // hold a plain integer for int.Parse.
        int price = int.Parse(buyButton.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text);

        if (Purchase)
        {
            // If there are too few coins, nothing changes.
            if (PlayerPrefs.GetInt("Coins", 0) < price)
            {

            }
            else
            {
                // Example: 500 coins and a price of 300 leave 200. The unlock is saved under the
                // key named after the button's parent object.
                PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins", 0) - price));
                PlayerPrefs.SetString(buyButton.transform.parent.gameObject.name, "Unlocked");
                buyButton.gameObject.SetActive(false);
                buyButton.transform.GetChild(1).gameObject.SetActive(false);
            }
            Purchase = false;
        }
    }

    public void SelectCar(int carNumber)
	{
		// Only 1 to 5 are stored; any other number leaves the previous choice.
		if (carNumber == 1)
		{
			PlayerPrefs.SetInt("CarSelected", 1);
		}
		else if (carNumber == 2)
		{
			PlayerPrefs.SetInt("CarSelected", 2);
		}
		else if (carNumber == 3)
		{
			PlayerPrefs.SetInt("CarSelected", 3);
		}
		else if (carNumber == 4)
		{
			PlayerPrefs.SetInt("CarSelected", 4);
		}
		else if (carNumber == 5)
		{
			PlayerPrefs.SetInt("CarSelected", 5);
		}
	}
	/// <summary>
	/// TiltA, Steering and Arrows each save their choice, then show child 0 on the chosen button
	/// and child 1 on the other two, so only one button looks selected.
	/// </summary>
	public void TiltA()
	{
		PlayerPrefs.SetString("Controls", "Tilt");
		tiltButton.transform.GetChild(0).gameObject.SetActive(true);
		tiltButton.transform.GetChild(1).gameObject.SetActive(false);
		steeringButton.transform.GetChild(0).gameObject.SetActive(false);
		steeringButton.transform.GetChild(1).gameObject.SetActive(true);
		arrowButton.transform.GetChild(0).gameObject.SetActive(false);
		arrowButton.transform.GetChild(1).gameObject.SetActive(true);
	}
	public void Steering()
	{
		PlayerPrefs.SetString("Controls", "Steering");
		tiltButton.transform.GetChild(0).gameObject.SetActive(false);
		steeringButton.transform.GetChild(0).gameObject.SetActive(true);
		arrowButton.transform.GetChild(0).gameObject.SetActive(false);
		tiltButton.transform.GetChild(1).gameObject.SetActive(true);
		arrowButton.transform.GetChild(1).gameObject.SetActive(true);
		steeringButton.transform.GetChild(1).gameObject.SetActive(false);
	}
	public void Arrows()
	{
		PlayerPrefs.SetString("Controls", "Arrows");
		tiltButton.transform.GetChild(0).gameObject.SetActive(false);
		steeringButton.transform.GetChild(0).gameObject.SetActive(false);
		arrowButton.transform.GetChild(0).gameObject.SetActive(true);
		steeringButton.transform.GetChild(1).gameObject.SetActive(true);
		tiltButton.transform.GetChild(1).gameObject.SetActive(true);
		arrowButton.transform.GetChild(1).gameObject.SetActive(false);
	}
}
