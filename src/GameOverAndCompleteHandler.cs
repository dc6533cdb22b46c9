/*
 * Controls the in-level HUD and the result screens. Level complete, game over, time over and pause
 * each hide the whole HUD and show their own panel, and Resume brings back the parts that fit the
 * saved level and control scheme. On level complete, a star grade is taken from Timer2's clock
 * fill and saved under "LevelKey" plus the level number read in Start. Result screens then show an
 * ad: Unity Ads when one is ready at complete or pause, otherwise a Google interstitial, with the
 * next one requested right away. GearPanelFunc switches gear indicators, parkingPoint and the gas
 * and brake controls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameOverAndCompleteHandler : MonoBehaviour
{
	public GameObject pause, camera, timerText, timerBar, fuelText, steering, rightArrow, leftArrow, dashboard, rpm, kmh, kmhLebel, indicators, gearPanel, coins, brake, gas, levelsIconText;
	public GameObject levelComplete, gameOver, pausePanel, TimeOver;
	/// <summary>
	/// True only after GearPanelFunc(1); Start, gear 2 and gear 3 set it back to false.
	/// </summary>
	public bool parkingPoint;
	public GameObject levelManagerAudioSource;
    public GameObject horn;
    public GameObject playMode_Sound;

    AudioSource pHorn;


    public static GameOverAndCompleteHandler Instance;
	/// <summary>
	/// A field, so it keeps its value from earlier calls when no star branch matches.
	/// </summary>
	int stars;
	LevelManager TempL;
	int n;
	void Start()
	{
        pHorn = horn.GetComponent<AudioSource>();
        Instance = this;
		parkingPoint = false;
		// The level is read once here, so later changes to "Level" during this scene are not seen
		// by LevelCompleteFunc.
		n = PlayerPrefs.GetInt("Level");

		GoogleMobileAdsScript.Instance.RequestInterstitial();
	}
	public void MainMenu()
	{
		SceneManager.LoadScene("MainMenu");
	}
	public void Restart()
	{
		// Reloading the active scene by name rebuilds every object, so all Start methods run
		// again.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	public void LevelCompleteFunc()
	{
		pause.SetActive(false);
		camera.SetActive(false);
		timerText.SetActive(false);
		timerBar.SetActive(false);
		fuelText.SetActive(false);
		steering.SetActive(false);
		dashboard.SetActive(false);
		rpm.SetActive(false);
		kmh.SetActive(false);
		kmhLebel.SetActive(false);
		indicators.SetActive(false);
		gearPanel.SetActive(false);
		coins.SetActive(false);
		brake.SetActive(false);
		gas.SetActive(false);
		levelsIconText.SetActive(false);
		rightArrow.SetActive(false);
		// The arrow buttons' first children are hidden along with the buttons themselves.
		rightArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		leftArrow.SetActive(false);
		leftArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		levelManagerAudioSource.GetComponent<AudioSource>().enabled = false;
        playMode_Sound.SetActive(false);



        // A fuller clock gives fewer stars. For example, 0.99 gives 1 star, 0.96 gives 2 and 0.90
        // gives 3. A fill of exactly 0.98 or 0.95 matches no branch, so stars keeps its earlier
        // value (0 at first).
        if (Timer2.Instance.clock.fillAmount > 0.98)
		{
			stars = 1;
		}
		else if (Timer2.Instance.clock.fillAmount < 0.98 && Timer2.Instance.clock.fillAmount > 0.95)
		{
			stars = 2;
		}
		else if (Timer2.Instance.clock.fillAmount < 0.95)
		{
			stars = 3;
		}

		// For example, level 3 is saved as "LevelKey3". Each completion overwrites the last grade.
		string levelkeyName = "LevelKey" + n;
		PlayerPrefs.SetInt(levelkeyName, stars);
		levelComplete.SetActive(true);
		// Unity Ads comes first; the Google interstitial is only a fallback, and a new one is
		// requested right after it is shown.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			GoogleMobileAdsScript.Instance.ShowInterstitial();
			GoogleMobileAdsScript.Instance.RequestInterstitial();
		}
	}
	/// <summary>
	/// Hides the same HUD as LevelCompleteFunc but saves no stars and always uses the interstitial.
	/// </summary>
	public void GameOverFunc()
	{
		pause.SetActive(false);
		camera.SetActive(false);
		timerText.SetActive(false);
		timerBar.SetActive(false);
		fuelText.SetActive(false);
		steering.SetActive(false);
		dashboard.SetActive(false);
		rpm.SetActive(false);
		kmh.SetActive(false);
		kmhLebel.SetActive(false);
		indicators.SetActive(false);
		gearPanel.SetActive(false);
		coins.SetActive(false);
		brake.SetActive(false);
		gas.SetActive(false);
		levelsIconText.SetActive(false);
		rightArrow.SetActive(false);
		rightArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		leftArrow.SetActive(false);
		leftArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		levelManagerAudioSource.GetComponent<AudioSource>().enabled = false;
        playMode_Sound.SetActive(false);

        gameOver.SetActive(true);
		GoogleMobileAdsScript.Instance.ShowInterstitial();
		GoogleMobileAdsScript.Instance.RequestInterstitial();
	}
	/// <summary>
	/// Same as GameOverFunc, except that it shows the TimeOver panel.
	/// </summary>
	public void TimeOverFunc()
	{
		pause.SetActive(false);
		camera.SetActive(false);
		timerText.SetActive(false);
		timerBar.SetActive(false);
		fuelText.SetActive(false);
		steering.SetActive(false);
		dashboard.SetActive(false);
		rpm.SetActive(false);
		kmh.SetActive(false);
		kmhLebel.SetActive(false);
		indicators.SetActive(false);
		gearPanel.SetActive(false);
		coins.SetActive(false);
		brake.SetActive(false);
		gas.SetActive(false);
		levelsIconText.SetActive(false);
		rightArrow.SetActive(false);
		rightArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		leftArrow.SetActive(false);
		leftArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		levelManagerAudioSource.GetComponent<AudioSource>().enabled = false;
        playMode_Sound.SetActive(false);
        TimeOver.SetActive(true);
		GoogleMobileAdsScript.Instance.ShowInterstitial();
		GoogleMobileAdsScript.Instance.RequestInterstitial();
	}
	public void PauseFunc()
	{
		// A time scale of 0 freezes physics and scaled time until Resume sets it back to 1.
		Time.timeScale = 0;
		pause.SetActive(false);
		camera.SetActive(false);
		timerText.SetActive(false);
		timerBar.SetActive(false);
		fuelText.SetActive(false);
		steering.SetActive(false);
		rightArrow.SetActive(false);
		rightArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		leftArrow.SetActive(false);
		leftArrow.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		dashboard.SetActive(false);
		rpm.SetActive(false);
		kmh.SetActive(false);
		kmhLebel.SetActive(false);
		indicators.SetActive(false);
		gearPanel.SetActive(false);
		coins.SetActive(false);
		brake.SetActive(false);
		gas.SetActive(false);
		levelsIconText.SetActive(false);
		levelManagerAudioSource.GetComponent<AudioSource>().enabled = false;
        playMode_Sound.SetActive(false);

        pausePanel.SetActive(true);
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			GoogleMobileAdsScript.Instance.ShowInterstitial();
			GoogleMobileAdsScript.Instance.RequestInterstitial();
		}
	}
	/// <summary>
	/// This reverses PauseFunc. The timer or fuel text and the steering or arrow controls come back
	/// only as the level and the saved controls allow; Tilt brings back neither control.
	/// </summary>
	public void Resume()
	{
		Time.timeScale = 1;
		pause.SetActive(true);
		camera.SetActive(true);

		timerBar.SetActive(true);
		dashboard.SetActive(true);
		rpm.SetActive(true);
		kmh.SetActive(true);
		kmhLebel.SetActive(true);
		indicators.SetActive(true);
		gearPanel.SetActive(true);
		coins.SetActive(true);
		brake.SetActive(true);
		gas.SetActive(true);
		levelsIconText.SetActive(true);
		levelManagerAudioSource.GetComponent<AudioSource>().enabled = true;
        playMode_Sound.SetActive(true);

        // Levels 4 and 12 show fuel text; all other levels show the timer text.
        if (PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 12)
		{
            
			fuelText.SetActive(true);
		}
		else
		{
			timerText.SetActive(true);
		}
		if (PlayerPrefs.GetString("Controls") == "Steering")
		{
			steering.SetActive(true);
		}
		else if (PlayerPrefs.GetString("Controls") == "Arrows")
		{
			// With Arrows the arrow buttons that the pause hid come back, as the steering does above.
			rightArrow.SetActive(true);
			rightArrow.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			leftArrow.SetActive(true);
			leftArrow.gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}

		pausePanel.SetActive(false);
	}
	/// <summary>
	/// Gears 1, 2 and 3 light gear-panel children 3, 4 and 5 in turn. The gas and brake
	/// RCC_UIController components work only in gear 3, and gear 1 also sets parkingPoint. Any
	/// other number changes nothing.
	/// </summary>
	public void GearPanelFunc(int n)
	{
		if (n == 1)
		{
			parkingPoint = true;
			gearPanel.gameObject.transform.GetChild(5).gameObject.SetActive(false);
			gearPanel.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			gearPanel.gameObject.transform.GetChild(3).gameObject.SetActive(true);
			gas.GetComponent<RCC_UIController>().enabled = false;
			brake.GetComponent<RCC_UIController>().enabled = false;


		}
		else if (n == 2)
		{
			gearPanel.gameObject.transform.GetChild(5).gameObject.SetActive(false);
			gearPanel.gameObject.transform.GetChild(4).gameObject.SetActive(true);
			gearPanel.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			parkingPoint = false;
			gas.GetComponent<RCC_UIController>().enabled = false;
			brake.GetComponent<RCC_UIController>().enabled = false;


		}
		else if (n == 3)
		{
			gearPanel.gameObject.transform.GetChild(5).gameObject.SetActive(true);
			gearPanel.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			gearPanel.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			parkingPoint = false;
			gas.GetComponent<RCC_UIController>().enabled = true;
			brake.GetComponent<RCC_UIController>().enabled = true;

		}


	}
	public void DashboardOffForCameraPositionChange()
	{
		dashboard.SetActive(false);
	}
	public void DashboardOnForCameraPositionChange()
	{
		dashboard.SetActive(true);
	}


    public void Horn()
    {
        // Uses the AudioSource cached in Start.
        pHorn.Play();
    }
}
