/*
 * Drives a scripted first session through PlayerLoop, which stands in for the engine. Each
 * PlayerLoop.Frame runs pending Awake and Start, then Update, then due Invoke calls and
 * end-of-frame destroys, and finally any scene load asked for during the frame. The flow reads
 * PlayerPrefs, Instance fields and UI fields only after the frames that set them, so order
 * matters. Scenes must be added before LoadScene, and every read of a new scene's objects must
 * follow at least one Frame.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: plays Unity's part for a new player's first session, from the main menu through
// level 1 to level 2 unlocked, and prints what the player would see. Clicks call the handlers
// that the buttons are wired to; the zones the car drives through are delivered as triggers.
Scenes.AddAll();
// Outside a frame the load happens at once. The Frame after it runs the menu scripts' Awake and
// Start, which the reads below rely on.
SceneManager.LoadScene("MainMenu");
PlayerLoop.Frame(0.02f);
CanvasPanelHandler menu = CanvasPanelHandler.Instance;
Console.WriteLine($"Main menu open: {menu.MainMenu.activeSelf}, coins {menu.coins_Text.text}, controls {PlayerPrefs.GetString("Controls")}");

menu.ButtonClickSound();
menu.settings();
menu.TiltA();
menu.soundToggle.isOn = false;
menu.SoundToggle();
Console.WriteLine($"Settings open: {menu.settingPanel.activeSelf}; controls {PlayerPrefs.GetString("Controls")}, sound off: Volume {PlayerPrefs.GetInt("Volume")}, listener volume {AudioListener.volume}");
menu.soundToggle.isOn = true;
menu.SoundToggle();
Console.WriteLine($"Sound on again: Volume {PlayerPrefs.GetInt("Volume")}, listener volume {AudioListener.volume}");
menu.mainMenu();

// Car N is child N-2 of the main menu, so child 0 is the Car2 entry, and that entry's child 0 is
// its BuyButton.
GameObject buyCar2 = menu.MainMenu.transform.GetChild(0).GetChild(0).gameObject;
menu.BuyVehicle(buyCar2);
Console.WriteLine($"Buy Car2 for 200 with {PlayerPrefs.GetInt("Coins")} coins: Car2 {PlayerPrefs.GetString("Car2", "locked")}");
for (int ad = 1; ad <= 2; ad++)
{
	menu.ShowRewardedAd();
	Console.WriteLine($"Rewarded ad {ad}: \"{menu.ResultImage.GetComponentInChildren<Text>().text}\", coins {PlayerPrefs.GetInt("Coins")}");
	// Run rounds 2.1 / 0.02 to 105 frames, so calls Invoked with a delay of up to 2.1 s run before
	// the next ad is asked for.
	PlayerLoop.Run(2.1f);
}
menu.BuyVehicle(buyCar2);
Console.WriteLine($"Buy Car2 again: coins {PlayerPrefs.GetInt("Coins")}, Car2 {PlayerPrefs.GetString("Car2")}, buy button shown: {buyCar2.activeSelf}");
menu.SelectCar(2);

// The Play button opens the level selection.
menu.MainMenu.SetActive(false);
menu.LevelSelection.SetActive(true);
// The level icons sit under a panel that was inactive, so they wake and start only in this Frame,
// after the panel is shown.
PlayerLoop.Frame(0.02f);
Console.WriteLine($"Level selection: level 1 enabled {LevelButton(1).enabled}, level 2 enabled {LevelButton(2).enabled}");
menu.PlayLevel(1);
Console.WriteLine($"Level {PlayerPrefs.GetInt("Level")} with car {PlayerPrefs.GetInt("CarSelected")}: loading panel shown {menu.loadingPanel.activeSelf}");
int frames = 0;
// Counts frames until a scene load asked for during one of them takes effect at that frame's end;
// 25 frames would print 0.50 s.
for (; SceneManager.GetActiveScene().name == "MainMenu"; frames++)
{
	PlayerLoop.Frame(0.02f);
}
Console.WriteLine($"Scene {SceneManager.GetActiveScene().name} loaded after {frames * 0.02f:0.00} s of loading bar");

// The level scene was built at the end of the last loop frame; this Frame wakes and starts its
// scripts before anything reads them.
PlayerLoop.Frame(0.02f);
GameOverAndCompleteHandler hud = GameOverAndCompleteHandler.Instance;
LevelManager manager = hud.levelManagerAudioSource.GetComponent<LevelManager>();
VehicleScript player = VehicleScript.Instance;
RCC_CarControllerV3 controller = player.GetComponent<RCC_CarControllerV3>();
Console.WriteLine($"Level 1 in {manager.selected_Vechile.name}, intro text shown {manager.startingText.transform.GetChild(0).gameObject.activeSelf}, RCC input {RCC_Settings.instance.controllerType}, tilt steering {RCC_Settings.instance.useAccelerometerForSteering}");
Console.WriteLine("Countdown (seconds since it began, 0.25 s after the level started):");
string shown = "";
// Starts at 2 because the Frame above was the level's first; frame 14, for example, prints 13 x
// 0.02 - 0.25 = 0.01 s.
for (int frame = 2; frame <= 160; frame++)
{
	PlayerLoop.Frame(0.02f);
	string now = controller.enabled ? $"car started, level sound on {manager.GetComponent<AudioSource>().enabled}" : "";
	for (int i = 0; i < 3; i++)
	{
		// Child i being shown means digit 3 - i, so child 0 adds "3"; a line is printed only when
		// this text differs from the last frame's.
		now += manager.Numbering.transform.GetChild(i).gameObject.activeSelf ? (3 - i).ToString() : "";
	}
	if (now != shown)
	{
		Console.WriteLine($"  {(frame - 1) * 0.02f - 0.25f:0.00} s: {(now == "" ? "-" : now)}");
	}
	shown = now;
}

controller.speed = 40f;
foreach (string tag in new[] { "Right_Direction", "Left_Direction", "Direction_Out", "Coin", "SchoolZone_Trigger", "SchoolZone_Area", "Green_Signal" })
{
	// Only objects active in the hierarchy are found, and every level is built hidden, so this
	// picks the zone of whichever level is shown.
	PlayerLoop.Trigger("OnTriggerEnter", player.gameObject, GameObject.FindGameObjectWithTag(tag));
	PlayerLoop.Frame(0.02f);
	string hints = string.Join(" ", new[] { player.right_Direction, player.left_Direction, player.straight_Direction, player.school_Zone,
		player.schoolZone_Attention, player.coinsCollectImage }.Where(o => o.activeSelf).Select(o => o.name));
	Console.WriteLine($"Zone {tag}: showing [{hints}], coins {hud.coins.GetComponent<Text>().text}");
	if (tag == "SchoolZone_Area")
	{
		// The car slows to 25 inside the school zone area before Stay and Exit are sent, so the
		// area's handlers see both speeds.
		controller.speed = 25f;
		PlayerLoop.Trigger("OnTriggerStay", player.gameObject, GameObject.FindGameObjectWithTag(tag));
		PlayerLoop.Trigger("OnTriggerExit", player.gameObject, GameObject.FindGameObjectWithTag(tag));
	}
}
PlayerLoop.Run(1f);
// The bool cast is false once the coin is destroyed; FindGameObjectWithTag then returns null,
// which also casts to false.
Console.WriteLine($"Coin pickup still there: {(bool)GameObject.FindGameObjectWithTag("Coin")}, clock {Timer2.Instance.clock.fillAmount:0.000}");
PlayerLoop.Trigger("OnTriggerEnter", player.gameObject, GameObject.FindGameObjectWithTag("CheckPoint"));
PlayerLoop.Run(1.6f);
Console.WriteLine($"Checkpoint: finish camera {player.finishedCamera.activeSelf}, level complete panel {hud.levelComplete.activeSelf}, stars LevelKey1 {PlayerPrefs.GetInt("LevelKey1")}, BussLevelCompleted {PlayerPrefs.GetInt("BussLevelCompleted")}");

CanvasPanelHandler.levelPanelOn = true;
hud.MainMenu();
PlayerLoop.Frame(0.02f);
PlayerLoop.Frame(0.02f);
Console.WriteLine($"Back in {SceneManager.GetActiveScene().name}: level selection {CanvasPanelHandler.Instance.LevelSelection.activeSelf}, coins {CanvasPanelHandler.Instance.coins_Text.text}, level 2 enabled {LevelButton(2).enabled}, level 3 enabled {LevelButton(3).enabled}");

// Level N's button is child N-1 of the level selection.
static Button LevelButton(int level)
{
	return CanvasPanelHandler.Instance.LevelSelection.transform.GetChild(level - 1).GetComponent<Button>();
}
