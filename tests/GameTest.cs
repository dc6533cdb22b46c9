using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts and the player loop keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes through the player loop and acts as the player does. Each test
/// starts from a clean state: no saved preferences, time running, no ad loaded.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		CanvasPanelHandler.levelPanelOn = false;
		RenderSettings.fog = false;
		RCC_Settings.instance.controllerType = default;
		RCC_Settings.instance.useSteeringWheelForSteering = RCC_Settings.instance.useAccelerometerForSteering = false;
		RewardBasedVideoAd.Instance.LoadAd(new AdRequest.Builder().Build(), "");
		Scenes.AddAll();
	}

	protected static CanvasPanelHandler Menu()
	{
		SceneManager.LoadScene("MainMenu");
		PlayerLoop.Frame(0.02f);
		return CanvasPanelHandler.Instance;
	}

	/// <summary>
	/// Plays the level from the menu through the loading bar, then runs it; the default time lets
	/// the countdown start the car.
	/// </summary>
	protected static GameOverAndCompleteHandler Level(int level, float seconds = 3.1f)
	{
		Menu().PlayLevel(level);
		while (SceneManager.GetActiveScene().name == "MainMenu")
		{
			PlayerLoop.Frame(0.02f);
		}
		PlayerLoop.Run(seconds);
		return GameOverAndCompleteHandler.Instance;
	}

	protected static LevelManager Manager => GameOverAndCompleteHandler.Instance.levelManagerAudioSource.GetComponent<LevelManager>();
	protected static VehicleScript Car => VehicleScript.Instance;
	protected static RCC_CarControllerV3 Controller => VehicleScript.Instance.GetComponent<RCC_CarControllerV3>();

	/// <summary>
	/// The car meets the active level's object of that tag.
	/// </summary>
	protected static void Drive(string tag, string message = "OnTriggerEnter")
	{
		PlayerLoop.Trigger(message, Car.gameObject, GameObject.FindGameObjectWithTag(tag));
	}

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
