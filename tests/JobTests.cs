/*
 * Exercises each player-facing job of the game end to end. Each test seeds PlayerPrefs and opens
 * the menu or a level through the GameTest helpers Menu and Level. It then acts by calling handler
 * methods, firing named triggers with Drive, or advancing simulated time with PlayerLoop.Run, and
 * asserts on UI objects, PlayerPrefs, audio and the active scene. PlayerPrefs persists between
 * Menu or Level calls within a test, which is how saved settings, purchases and progress are
 * checked across a restart. Output returns text produced while an action runs, and the ad and
 * sound checks search it for fixed messages.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job in shared/JOBS.md, in its order.
/// </summary>
public class JobTests : GameTest
{
	/// <summary>
	/// Seeds 40 coins and a Volume of 2. The menu then shows "40", the sound toggle is off and the
	/// listener is muted, so the stored value 2 means sound off. Controls defaults to "Steering"
	/// with that button's highlight child active, and a rewarded video is already loaded once the
	/// menu is up.
	/// </summary>
	[Fact]
	public void MenuOpensWithSavedStateAndRequestsAds()
	{
		PlayerPrefs.SetInt("Coins", 40);
		PlayerPrefs.SetInt("Volume", 2);
		CanvasPanelHandler menu = Menu();
		Assert.True(menu.MainMenu.activeSelf);
		Assert.Equal("40", menu.coins_Text.text);
		Assert.False(menu.soundToggle.isOn);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Steering", PlayerPrefs.GetString("Controls"));
		Assert.True(menu.steeringButton.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.Contains("Interstitial ad shown", Output(GoogleMobileAdsScript.Instance.ShowInterstitial));
	}

	/// <summary>
	/// The second Menu() call builds a fresh handler. It must rebuild the muted state and the
	/// toggleoff sprite from Volume 2 in PlayerPrefs, not from the old object.
	/// </summary>
	[Fact]
	public void SoundToggleIsStoredAndKeptAtTheNextStart()
	{
		CanvasPanelHandler menu = Menu();
		menu.soundToggle.isOn = false;
		menu.SoundToggle();
		Assert.Equal(2, PlayerPrefs.GetInt("Volume"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(menu.toggleoff, menu.soundToggle.GetComponentInChildren<Image>().sprite);
		menu = Menu();
		Assert.False(menu.soundToggle.isOn);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(menu.toggleoff, menu.soundToggle.GetComponentInChildren<Image>().sprite);
	}

	/// <summary>
	/// TiltA writes "Tilt" and moves the highlight from the steering button to the tilt button. The
	/// level opened afterwards reads that value and sets RCC_Settings to mobile control with
	/// accelerometer steering and no steering wheel.
	/// </summary>
	[Fact]
	public void ControlSchemeIsStoredHighlightedAndSetsTheLevelInput()
	{
		CanvasPanelHandler menu = Menu();
		menu.TiltA();
		Assert.Equal("Tilt", PlayerPrefs.GetString("Controls"));
		Assert.True(menu.tiltButton.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(menu.steeringButton.transform.GetChild(0).gameObject.activeSelf);
		Level(1, 0.02f);
		Assert.Equal(RCC_Settings.ControllerType.Mobile, RCC_Settings.instance.controllerType);
		Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
	}

	/// <summary>
	/// With 500 coins, the buy button under the second car entry leaves 200, so that car costs 300.
	/// The car is stored as Car3 "Unlocked". A fresh menu then shows the entry image enabled and no
	/// UnlockWeapons component under it.
	/// </summary>
	[Fact]
	public void BuyingACarTakesItsPriceAndUnlocksIt()
	{
		PlayerPrefs.SetInt("Coins", 500);
		CanvasPanelHandler menu = Menu();
		GameObject buy = menu.MainMenu.transform.GetChild(1).GetChild(0).gameObject;
		menu.BuyVehicle(buy);
		Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("Car3"));
		Assert.False(buy.activeSelf);
		GameObject entry = Menu().MainMenu.transform.GetChild(1).gameObject;
		Assert.Null(entry.GetComponentInChildren<UnlockWeapons>());
		Assert.True(entry.GetComponentInChildren<Image>().enabled);
	}

	/// <summary>
	/// SelectCar(3) shows up as car[2], so the selection number is one higher than the array index.
	/// The RCC camera follows that car at distance 8 and height 2.5.
	/// </summary>
	[Fact]
	public void ChosenCarDrivesTheLevelWithItsCamera()
	{
		Menu().SelectCar(3);
		Level(2, 0.02f);
		RCC_Camera camera = Manager.mainCamera.GetComponent<RCC_Camera>();
		Assert.True(Manager.car[2].activeSelf);
		Assert.Same(Manager.car[2].transform, camera.playerCar);
		Assert.Equal(8f, camera.distance);
		Assert.Equal(2.5f, camera.height);
	}

	/// <summary>
	/// The 100 coins and the "rewarded" message arrive immediately. After 2.1 simulated seconds the
	/// panel is closed, which bounds the display time at just over 2 seconds.
	/// </summary>
	[Fact]
	public void WatchedAdPaysAndShowsTheRewardFor2Seconds()
	{
		CanvasPanelHandler menu = Menu();
		menu.ShowRewardedAd();
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.True(menu.ResultImage.activeSelf);
		Assert.Contains("rewarded", menu.ResultImage.GetComponentInChildren<Text>().text);
		PlayerLoop.Run(2.1f);
		Assert.False(menu.ResultImage.activeSelf);
	}

	/// <summary>
	/// The click sound enables the menu AudioSource and disables it again within one second.
	/// Setting the static levelPanelOn before building a new menu makes it open on LevelSelection
	/// with MainMenu hidden.
	/// </summary>
	[Fact]
	public void MenuNavigationPanelsClickSoundAndInterstitial()
	{
		CanvasPanelHandler menu = Menu();
		menu.settings();
		Assert.True(menu.settingPanel.activeSelf);
		menu.LevelSelection.SetActive(true);
		menu.mainMenu();
		Assert.False(menu.LevelSelection.activeSelf);
		Assert.True(menu.MainMenu.activeSelf);
		menu.ButtonClickSound();
		Assert.True(menu.GetComponent<AudioSource>().enabled);
		PlayerLoop.Run(1f);
		Assert.False(menu.GetComponent<AudioSource>().enabled);
		Assert.Contains("Interstitial ad shown", Output(menu.interstAd));
		CanvasPanelHandler.levelPanelOn = true;
		menu = Menu();
		Assert.True(menu.LevelSelection.activeSelf);
		Assert.False(menu.MainMenu.activeSelf);
	}

	/// <summary>
	/// With progress at 3, button child 2 is clickable with its child 7 hidden, while child 3 is
	/// disabled with child 7 shown. So a progress value of n leaves buttons up to index n-1 open.
	/// </summary>
	[Fact]
	public void LevelButtonsOpenUpToTheUnlockedProgress()
	{
		PlayerPrefs.SetInt("BussLevelCompleted", 3);
		CanvasPanelHandler.levelPanelOn = true;
		Transform buttons = Menu().LevelSelection.transform;
		Assert.True(buttons.GetChild(2).GetComponent<Button>().enabled);
		Assert.False(buttons.GetChild(2).GetChild(7).gameObject.activeSelf);
		Assert.False(buttons.GetChild(3).GetComponent<Button>().enabled);
		Assert.True(buttons.GetChild(3).GetChild(7).gameObject.activeSelf);
	}

	/// <summary>
	/// PlayLevel(5) stores Level 5 and CarSelected 1 and shows the loading panel. The interstitial
	/// appears within the first 1.2 seconds while MainMenu is still active, and by 2.2 seconds
	/// scene "1" is loaded.
	/// </summary>
	[Fact]
	public void PlayLevelShowsTheLoadingBarThenLoadsTheLevelScene()
	{
		CanvasPanelHandler menu = Menu();
		menu.PlayLevel(5);
		Assert.Equal(5, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarSelected"));
		Assert.True(menu.loadingPanel.activeSelf);
		Assert.Contains("Interstitial ad shown", Output(() => PlayerLoop.Run(1.2f)));
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		PlayerLoop.Run(1f);
		Assert.Equal("1", SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// Level 1 timeline: at once, the level object is active, the car sits at the spawn point's z,
	/// and the intro text and level icon are shown. By 0.5 s the first countdown number appears. At
	/// 2.9 s the controller and level audio are still off, and by 3.1 s both are on. By 4.1 s the
	/// intro text is gone.
	/// </summary>
	[Fact]
	public void LevelStartsWithItsObjectIntroAndCountdown()
	{
		Level(1, 0.02f);
		Assert.True(Manager.Levels[0].activeSelf);
		Assert.Equal(Manager.spawn_Point[0].position.z, Manager.selected_Vechile.transform.position.z);
		Assert.True(Manager.startingText.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Manager.levels_Icons_Name.transform.GetChild(1).GetChild(0).gameObject.activeSelf);
		PlayerLoop.Run(0.5f);
		Assert.True(Manager.Numbering.transform.GetChild(0).gameObject.activeSelf);
		PlayerLoop.Run(2.4f);
		Assert.False(Controller.enabled);
		Assert.False(Manager.GetComponent<AudioSource>().enabled);
		PlayerLoop.Run(0.2f);
		Assert.True(Controller.enabled);
		Assert.True(Manager.GetComponent<AudioSource>().enabled);
		PlayerLoop.Run(1f);
		Assert.False(Manager.startingText.transform.GetChild(0).gameObject.activeSelf);
	}

	/// <summary>
	/// Level 1 fills the clock by 0.008 per second, so an empty clock lasts 125 seconds. Forcing
	/// 0.999 and waiting one second reaches the end. That disables the controller, makes the
	/// rigidbody kinematic and shows TimeOver, not gameOver.
	/// </summary>
	[Fact]
	public void ClockFillsAtTheLevelRateThenTimeOverStopsTheCar()
	{
		GameOverAndCompleteHandler hud = Level(1);
		Image clock = Timer2.Instance.clock;
		float before = clock.fillAmount;
		PlayerLoop.Run(1f);
		Assert.Equal(0.008f, clock.fillAmount - before, 0.0001f);
		clock.fillAmount = 0.999f;
		PlayerLoop.Run(1f);
		Assert.False(Controller.enabled);
		Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
		Assert.True(hud.TimeOver.activeSelf);
		Assert.False(hud.gameOver.activeSelf);
	}

	/// <summary>
	/// Each direction zone shows its own arrow and hides the previous one. After the three
	/// direction zones, 12 coins are both stored and shown on the car's text. Parking_Stop replaces
	/// the parking hint with the neutral hint. In the school zone, the trigger shows both warnings,
	/// entering the area hides school_Zone, and leaving it hides the attention sign.
	/// </summary>
	[Fact]
	public void ZonesShowDirectionParkingAndSchoolHints()
	{
		Level(1);
		Drive("Right_Direction");
		Assert.True(Car.right_Direction.activeSelf);
		Drive("Left_Direction");
		Assert.True(Car.left_Direction.activeSelf);
		Assert.False(Car.right_Direction.activeSelf);
		Drive("Direction_Out");
		Assert.True(Car.straight_Direction.activeSelf);
		Assert.False(Car.left_Direction.activeSelf);
		Assert.Equal(12, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("12", Car.coins_Text.text);
		Drive("Right_Dir_Parking");
		Assert.True(Car.parking.activeSelf && Car.stopOnBluePoint.activeSelf);
		Drive("Parking_Stop");
		Assert.True(Car.convertToNeutral.activeSelf);
		Assert.False(Car.parking.activeSelf);
		Drive("SchoolZone_Trigger");
		Assert.True(Car.school_Zone.activeSelf && Car.schoolZone_Attention.activeSelf);
		Drive("SchoolZone_Area");
		Assert.False(Car.school_Zone.activeSelf);
		Drive("SchoolZone_Area", "OnTriggerExit");
		Assert.False(Car.schoolZone_Attention.activeSelf);
	}

	/// <summary>
	/// The red signal stops the car after between 0.7 and 0.9 seconds. gameOver follows within 0.5
	/// seconds more, with the timer bar hidden.
	/// </summary>
	[Fact]
	public void RedSignalFailsAfterItsDelay()
	{
		GameOverAndCompleteHandler hud = Level(1);
		Drive("Red_Signal");
		PlayerLoop.Run(0.7f);
		Assert.True(Controller.enabled);
		PlayerLoop.Run(0.2f);
		Assert.False(Controller.enabled);
		Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
		PlayerLoop.Run(0.5f);
		Assert.True(hud.gameOver.activeSelf);
		Assert.False(hud.timerBar.activeSelf);
	}

	/// <summary>
	/// The checkpoint is reached one second in, when the clock has barely filled. That gives 3
	/// stars in LevelKey1 and sets BussLevelCompleted to 2, the next level. The finish camera
	/// replaces the RCC camera, and a second later the car is kinematic.
	/// </summary>
	[Fact]
	public void CheckpointCompletesTheLevelWithStarsAndProgress()
	{
		GameOverAndCompleteHandler hud = Level(1);
		Drive("CheckPoint");
		PlayerLoop.Run(1f);
		Assert.True(Car.finishedCamera.activeSelf);
		Assert.False(Car.rccMainCamera.activeSelf);
		Assert.True(hud.levelComplete.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelKey1"));
		Assert.Equal(2, PlayerPrefs.GetInt("BussLevelCompleted"));
		PlayerLoop.Run(1f);
		Assert.True(Car.GetComponent<Rigidbody>().isKinematic);
	}

	/// <summary>
	/// The coin pays 6 and shows the pickup image. Within 0.2 s the coin is destroyed, which
	/// Unity's bool conversion reports as false, and within another second the image is hidden.
	/// </summary>
	[Fact]
	public void CoinPaysShowsThePickupAndGoes()
	{
		Level(1);
		GameObject coin = GameObject.FindGameObjectWithTag("Coin");
		Drive("Coin");
		Assert.Equal(6, PlayerPrefs.GetInt("Coins"));
		Assert.True(Car.coinsCollectImage.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.False(coin);
		PlayerLoop.Run(1f);
		Assert.False(Car.coinsCollectImage.activeSelf);
	}

	/// <summary>
	/// Pause sets timeScale to 0 and hides the steering control. Resume restores 1 and re-shows the
	/// HUD from the Controls value read at that moment, so switching to "Arrows" between pauses
	/// brings up both arrows and their children. Level 4 shows fuelText instead of timerText.
	/// </summary>
	[Fact]
	public void PauseStopsTimeAndResumeRestoresTheHud()
	{
		PlayerPrefs.SetString("Controls", "Steering");
		GameOverAndCompleteHandler hud = Level(4);
		hud.PauseFunc();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(hud.pausePanel.activeSelf);
		Assert.False(hud.steering.activeSelf);
		hud.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(hud.pausePanel.activeSelf);
		Assert.True(hud.steering.activeSelf);
		Assert.True(hud.fuelText.activeSelf);
		Assert.False(hud.timerText.activeSelf);
		PlayerPrefs.SetString("Controls", "Arrows");
		hud.PauseFunc();
		hud.Resume();
		foreach (GameObject arrow in new[] { hud.rightArrow, hud.leftArrow })
		{
			Assert.True(arrow.activeSelf && arrow.transform.GetChild(0).gameObject.activeSelf);
		}
	}

	[Fact]
	public void GearsSetParkingControlsAndOneHighlight()
	{
		GameOverAndCompleteHandler hud = Level(1, 0.02f);
		// Encodes the active state of gear panel children 3, 4 and 5 as a string. For example,
		// gear 1 alone highlighted gives "100".
		string Highlights() => string.Concat(new[] { 3, 4, 5 }.Select(i => hud.gearPanel.transform.GetChild(i).gameObject.activeSelf ? "1" : "0"));
		// Gear 1 sets parkingPoint, gear 2 clears it, and both leave the gas and brake controllers
		// disabled. Only gear 3 enables both. Each call leaves exactly one highlight on.
		hud.GearPanelFunc(1);
		Assert.True(hud.parkingPoint);
		Assert.Equal("100", Highlights());
		Assert.False(hud.gas.GetComponent<RCC_UIController>().enabled || hud.brake.GetComponent<RCC_UIController>().enabled);
		hud.GearPanelFunc(2);
		Assert.False(hud.parkingPoint);
		Assert.Equal("010", Highlights());
		Assert.False(hud.gas.GetComponent<RCC_UIController>().enabled || hud.brake.GetComponent<RCC_UIController>().enabled);
		hud.GearPanelFunc(3);
		Assert.Equal("001", Highlights());
		Assert.True(hud.gas.GetComponent<RCC_UIController>().enabled && hud.brake.GetComponent<RCC_UIController>().enabled);
	}

	/// <summary>
	/// Level 22 runs in scene "4". Restart reloads that scene after one frame with a new handler
	/// instance, and that instance's MainMenu returns to the "MainMenu" scene.
	/// </summary>
	[Fact]
	public void HudButtonsHornDashboardRestartAndMenu()
	{
		GameOverAndCompleteHandler hud = Level(22, 0.02f);
		Assert.Contains("Sound plays: horn", Output(hud.Horn));
		hud.DashboardOffForCameraPositionChange();
		Assert.False(hud.dashboard.activeSelf);
		hud.DashboardOnForCameraPositionChange();
		Assert.True(hud.dashboard.activeSelf);
		hud.Restart();
		PlayerLoop.Frame(0.02f);
		Assert.Equal("4", SceneManager.GetActiveScene().name);
		Assert.NotSame(hud, GameOverAndCompleteHandler.Instance);
		GameOverAndCompleteHandler.Instance.MainMenu();
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// After one second, the traffic vehicle lies 19.5 to 21 units from the Fire object in the XZ
	/// plane and has moved more than 5 units along z. So it circles Fire rather than standing
	/// still. A Character touched by the Traffic trigger is destroyed by the next frame.
	/// </summary>
	[Fact]
	public void TrafficCirclesItsTargetAndRemovesCharactersItHits()
	{
		Level(1, 0.02f);
		Transform traffic = GameObject.FindGameObjectWithTag("VehicleTraffic").transform;
		Vector3 start = traffic.position;
		PlayerLoop.Run(1f);
		Vector3 toFire = traffic.position - GameObject.FindGameObjectWithTag("Fire").transform.position;
		Assert.InRange(System.MathF.Sqrt(toFire.x * toFire.x + toFire.z * toFire.z), 19.5f, 21f);
		Assert.True(System.MathF.Abs(traffic.position.z - start.z) > 5f);
		GameObject character = GameObject.FindGameObjectWithTag("Character");
		PlayerLoop.Trigger("OnTriggerEnter", character, GameObject.FindGameObjectWithTag("Traffic"));
		PlayerLoop.Frame(0.02f);
		Assert.False(character);
	}
}
