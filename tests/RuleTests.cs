/*
 * Pins down the thresholds and branches behind the jobs. Each test seeds PlayerPrefs or fields,
 * drives the same GameTest helpers, and checks the exact point where behaviour changes: star
 * cut-offs, speed bands, level-to-scene ranges, purchase limits and one-time failure guards.
 * Several tests loop over (input, expected) tuples.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// A fill of 0.9 gives 3 stars, 0.96 gives 2 and 0.99 gives 1. Repeated LevelCompleteFunc calls
	/// on one level overwrite LevelKey1 each time.
	/// </summary>
	[Fact]
	public void StarsFollowTheClockFill()
	{
		GameOverAndCompleteHandler hud = Level(1);
		foreach ((float fill, int stars) in new[] { (0.9f, 3), (0.96f, 2), (0.99f, 1) })
		{
			Timer2.Instance.clock.fillAmount = fill;
			hud.LevelCompleteFunc();
			Assert.Equal(stars, PlayerPrefs.GetInt("LevelKey1"));
		}
	}

	/// <summary>
	/// With progress at 3, finishing level 1 leaves it at 3, while finishing level 3 raises it to
	/// 4. So replays never lower progress.
	/// </summary>
	[Fact]
	public void ProgressMovesOnlyFromTheHighestUnlockedLevel()
	{
		PlayerPrefs.SetInt("BussLevelCompleted", 3);
		Level(1, 0.02f);
		Drive("CheckPoint");
		Assert.Equal(3, PlayerPrefs.GetInt("BussLevelCompleted"));
		Level(3, 0.02f);
		Drive("CheckPoint");
		Assert.Equal(4, PlayerPrefs.GetInt("BussLevelCompleted"));
	}

	/// <summary>
	/// 150 coins is below the price, so coins stay at 150, Car2 stays unset and the buy button
	/// stays active.
	/// </summary>
	[Fact]
	public void PurchaseWithTooFewCoinsChangesNothing()
	{
		PlayerPrefs.SetInt("Coins", 150);
		CanvasPanelHandler menu = Menu();
		GameObject buy = menu.MainMenu.transform.GetChild(0).GetChild(0).gameObject;
		menu.BuyVehicle(buy);
		Assert.Equal(150, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("", PlayerPrefs.GetString("Car2"));
		Assert.True(buy.activeSelf);
	}

	/// <summary>
	/// Level 17 loads scene "3" and level 26 loads scene "4". Level 27 loads nothing, leaving the
	/// menu active after 2.5 seconds.
	/// </summary>
	[Fact]
	public void LoadingBarPicksTheSceneByLevelAndNoneOutsideTheRange()
	{
		foreach ((int level, string scene) in new[] { (17, "3"), (26, "4"), (27, "MainMenu") })
		{
			Menu().PlayLevel(level);
			PlayerLoop.Run(2.5f);
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
		}
	}

	/// <summary>
	/// Level 24 activates car[6] despite CarSelected 2, and the camera distance is 16 instead of 8.
	/// </summary>
	[Fact]
	public void BusLevelsTakeTheBusWhateverCarWasChosen()
	{
		PlayerPrefs.SetInt("CarSelected", 2);
		Level(24, 0.02f);
		Assert.True(Manager.car[6].activeSelf);
		Assert.False(Manager.car[1].activeSelf);
		Assert.Equal(16f, Manager.mainCamera.GetComponent<RCC_Camera>().distance);
	}

	/// <summary>
	/// Level 6 hides the brake image and disables its controller. Level 9 turns fog on at density
	/// 0.04. Level 4 shows fuel in place of the timer.
	/// </summary>
	[Fact]
	public void LevelsHideTheBrakeAddFogOrShowFuel()
	{
		Level(6, 0.02f);
		Assert.False(Manager.brakeButton.GetComponent<Image>().enabled || Manager.brakeButton.GetComponent<RCC_UIController>().enabled);
		Level(9, 0.02f);
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.04f, RenderSettings.fogDensity);
		Level(4, 0.02f);
		Assert.True(Manager.FuelText.activeSelf);
		Assert.False(Manager.TimerText.activeSelf);
	}

	/// <summary>
	/// Fill rate per second by speed: 10 gives 0.002, 40 gives 0.0055, 80 gives 0.03 and 20 gives
	/// 0. Keeping a full clock at speed 80 for two seconds yields exactly one interstitial.
	/// </summary>
	[Fact]
	public void FuelLevelClockFillsBySpeedBandAndTimesOverOnce()
	{
		GameOverAndCompleteHandler hud = Level(4);
		Image clock = Timer2.Instance.clock;
		foreach ((float speed, float rate) in new[] { (10f, 0.002f), (40f, 0.0055f), (80f, 0.03f), (20f, 0f) })
		{
			Controller.speed = speed;
			float before = clock.fillAmount;
			PlayerLoop.Run(1f);
			Assert.Equal(rate, clock.fillAmount - before, 0.0001f);
		}
		clock.fillAmount = 0.9999f;
		Controller.speed = 80f;
		string shown = Output(() => PlayerLoop.Run(2f));
		Assert.Single(Regex.Matches(shown, "Interstitial ad shown"));
		Assert.True(hud.TimeOver.activeSelf);
	}

	/// <summary>
	/// A speed of 30 never fails. At 31, two stays in a row still give exactly one game over and
	/// one interstitial.
	/// </summary>
	[Fact]
	public void SchoolZoneFailsOnceOnlyOver30()
	{
		GameOverAndCompleteHandler hud = Level(1);
		Controller.speed = 30f;
		Drive("SchoolZone_Area", "OnTriggerStay");
		PlayerLoop.Run(1f);
		Assert.True(Controller.enabled);
		Controller.speed = 31f;
		string shown = Output(() =>
		{
			Drive("SchoolZone_Area", "OnTriggerStay");
			Drive("SchoolZone_Area", "OnTriggerStay");
			PlayerLoop.Run(1f);
		});
		Assert.False(Controller.enabled);
		Assert.True(hud.gameOver.activeSelf);
		Assert.Single(Regex.Matches(shown, "Interstitial ad shown"));
	}

	/// <summary>
	/// Parking_Stop in gear 2 does nothing. In gear 1 it completes the level, moves progress to 2
	/// and clears parkingPoint.
	/// </summary>
	[Fact]
	public void ParkingCompletesOnlyInGear1()
	{
		GameOverAndCompleteHandler hud = Level(1);
		hud.GearPanelFunc(2);
		Drive("Parking_Stop", "OnTriggerStay");
		PlayerLoop.Run(1f);
		Assert.False(hud.levelComplete.activeSelf);
		hud.GearPanelFunc(1);
		Drive("Parking_Stop", "OnTriggerStay");
		PlayerLoop.Run(1f);
		Assert.True(hud.levelComplete.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("BussLevelCompleted"));
		Assert.False(hud.parkingPoint);
	}

	/// <summary>
	/// Leaving Parking_Stop clears all three parking hints. Colliding with traffic makes the other
	/// vehicle kinematic and disables the player's controller.
	/// </summary>
	[Fact]
	public void TrafficHitFreezesTheOtherVehicleAndLeavingParkingClearsItsHints()
	{
		Level(1);
		Drive("Right_Dir_Parking");
		Drive("Parking_Stop");
		Drive("Parking_Stop", "OnTriggerExit");
		Assert.False(Car.parking.activeSelf || Car.stopOnBluePoint.activeSelf || Car.convertToNeutral.activeSelf);
		GameObject traffic = GameObject.FindGameObjectWithTag("VehicleTraffic");
		PlayerLoop.Collide(Car.gameObject, traffic);
		Assert.True(traffic.GetComponent<Rigidbody>().isKinematic);
		Assert.False(Controller.enabled);
	}

	/// <summary>
	/// With an empty ad unit, the request loads nothing. Showing the ad pays no coins and the panel
	/// text matches the message including its spacing.
	/// </summary>
	[Fact]
	public void RewardedAdWithNoAdUnitShowsNotAvailableAndPaysNothing()
	{
		CanvasPanelHandler menu = Menu();
		menu.rewardedAdID = "";
		menu.RequestRewardBasedVideo();
		menu.ShowRewardedAd();
		Assert.True(menu.ResultImage.activeSelf);
		Assert.Contains("not   available", menu.ResultImage.GetComponentInChildren<Text>().text);
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
	}

	/// <summary>
	/// After a level-to-menu round trip, a single rewarded ad must credit exactly 100 coins, not a
	/// multiple.
	/// </summary>
	[Fact]
	public void BackInTheMenuAfterALevelOneAdPaysOnce()
	{
		Level(1, 0.02f).MainMenu();
		PlayerLoop.Frame(0.02f);
		CanvasPanelHandler.Instance.ShowRewardedAd();
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
	}
}
