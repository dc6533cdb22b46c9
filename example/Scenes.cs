using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part: builds in code the objects that the editor's scenes hold, with the children,
/// components and tags that the scripts use, and joins the scripts' public fields. Sprites are
/// blank. Public so that the tests load the same scenes.
/// </summary>
public static class Scenes
{
	public const string InterstitialAdID = "example-interstitial", RewardedAdID = "example-rewarded";

	/// <summary>
	/// Every zone tag that VehicleScript tests; each level holds one zone of each.
	/// </summary>
	public static readonly string[] ZoneTags = { "Right_Direction", "Left_Direction", "Direction_Out", "Right_Dir_Parking", "Parking_Stop",
		"SchoolZone_Trigger", "SchoolZone_Area", "Red_Signal", "Green_Signal", "CheckPoint", "Traffic" };

	static Dictionary<string, GameObject> parts;

	/// <summary>
	/// The build settings: the menu and the three level scenes, which share one builder.
	/// </summary>
	public static void AddAll()
	{
		PlayerLoop.AddScene("MainMenu", MainMenu);
		foreach (string name in new[] { "1", "3", "4" })
		{
			PlayerLoop.AddScene(name, Level);
		}
	}

	public static void MainMenu()
	{
		Ads();
		GameObject canvas = Obj("Canvas");
		canvas.AddComponent<AudioSource>().enabled = false;
		CanvasPanelHandler menu = canvas.AddComponent<CanvasPanelHandler>();
		menu.MainMenu = Obj("MainMenu", canvas, false);
		menu.LevelSelection = Obj("LevelSelection", canvas, false);
		menu.settingPanel = Obj("SettingPanel", canvas, false);
		menu.PermissionPanelForMoreApps = Obj("PermissionPanelForMoreApps", canvas, false);
		menu.loadingPanel = Obj("LoadingPanel", canvas, false);
		loading bar = menu.loadingPanel.AddComponent<loading>();
		bar.mySlider = Obj("Bar", menu.loadingPanel).AddComponent<Slider>();
		bar.loadSpeed = 0.5f;
		menu.soundToggle = Obj("SoundToggle", menu.settingPanel).AddComponent<Toggle>();
		Obj("Background", menu.soundToggle.gameObject).AddComponent<Image>();
		menu.toggleOn = new Sprite { name = "On" };
		menu.toggleoff = new Sprite { name = "Off" };
		menu.arrowButton = Children(Obj("ArrowButton", menu.settingPanel), 2, true);
		menu.tiltButton = Children(Obj("TiltButton", menu.settingPanel), 2, true);
		menu.steeringButton = Children(Obj("SteeringButton", menu.settingPanel), 2, true);
		menu.ResultImage = Obj("ResultImage", canvas);
		Obj("Message", menu.ResultImage).AddComponent<Text>();
		menu.rewardedAdID = RewardedAdID;
		menu.coins_Text = Obj("Coins", canvas).AddComponent<Text>();
		// The shop: car N is child N-2 of the main menu and costs 100 x N.
		for (int car = 2; car <= 5; car++)
		{
			GameObject entry = Obj("Car" + car, menu.MainMenu);
			GameObject buy = Obj("BuyButton", entry);
			buy.AddComponent<Button>();
			GameObject price = Obj("Price", buy);
			Obj("CoinIcon", price);
			Obj("Amount", price).AddComponent<Text>().text = (100 * car).ToString();
			Obj("Lock", buy);
			UnlockWeapons overlay = Obj("LockOverlay", entry).AddComponent<UnlockWeapons>();
			overlay.gameObject.AddComponent<Image>();
			overlay.select = Obj("Selected", entry);
			overlay.select.AddComponent<Image>().enabled = false;
			overlay.weaponMoney = buy;
		}
		// Level N's button is child N-1 of the level selection; child 7 of each is its lock.
		for (int level = 1; level <= 26; level++)
		{
			GameObject icon = Children(Obj("Level" + level, menu.LevelSelection), 8, true);
			icon.AddComponent<Button>();
			icon.AddComponent<LevelIconController>().level = level;
		}
	}

	public static void Level()
	{
		parts = new Dictionary<string, GameObject>();
		Ads();
		// One object serves where two scripts name one part.
		Part("rccMainCamera").AddComponent<RCC_Camera>();
		parts["camera"] = parts["rccMainCamera"];
		Children(Part("steering"), 1, true).AddComponent<Image>();
		Children(Part("gearPanel"), 6, true);
		Part("brake").AddComponent<RCC_UIController>();
		parts["brake"].AddComponent<Image>();
		Part("gas").AddComponent<RCC_UIController>();
		Text coins = Part("coins").AddComponent<Text>();
		Children(Part("rightArrow"), 1, true);
		Children(Part("leftArrow"), 1, true);
		Part("horn").AddComponent<AudioSource>();
		Part("timerText");
		Part("levelsIconText");
		Timer2 timer = Part("timerBar").AddComponent<Timer2>();
		timer.clock = timer.gameObject.AddComponent<Image>();
		timer.clock.fillAmount = 0f;
		timer.timerValue = Enumerable.Repeat(8f, 26).ToArray();

		LevelManager manager = Part("levelManagerAudioSource").AddComponent<LevelManager>();
		manager.gameObject.AddComponent<AudioSource>().enabled = false;
		manager.mainCamera = parts["camera"].transform;
		manager.brakeButton = parts["brake"];
		manager.TimerText = parts["timerText"];
		manager.FuelText = parts["fuelText"] = Obj("fuelText", null, false);
		manager.coins_Text = coins;
		manager.Numbering = Children(Obj("Numbering"), 3, false);
		manager.startingText = Children(Obj("startingText"), 10, false);
		manager.levels_Icons_Name = parts["levelsIconText"];
		Children(Obj("Icons", manager.levels_Icons_Name), 10, false);
		Children(Obj("Names", manager.levels_Icons_Name), 10, false);

		manager.car = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			GameObject car = manager.car[i] = Obj("Car" + (i + 1), null, false, "Vehicle");
			VehicleScript vehicle = car.AddComponent<VehicleScript>();
			car.AddComponent<RCC_CarControllerV3>().enabled = false;
			car.AddComponent<Rigidbody>();
			car.AddComponent<AudioSource>().enabled = false;
			vehicle.coins_Text = coins;
			Fill(vehicle);
		}
		manager.Levels = new GameObject[26];
		manager.spawn_Point = new Transform[26];
		for (int i = 0; i < 26; i++)
		{
			GameObject level = manager.Levels[i] = Obj("Level" + (i + 1), null, false);
			foreach (string tag in ZoneTags)
			{
				Obj(tag, level, true, tag);
			}
			GameObject coin = Obj("Coin", level, true, "Coin");
			coin.AddComponent<Coins>();
			coin.AddComponent<AudioSource>().enabled = false;
			Obj("Character", level, true, "Character").AddComponent<Characters>();
			Obj("Fire", level, true, "Fire");
			GameObject traffic = Obj("TrafficCar", level, true, "VehicleTraffic");
			traffic.AddComponent<Traffic_Vehicle>().speed = 8f;
			traffic.AddComponent<Rigidbody>();
			traffic.transform.position = new Vector3(20f, 0f, 0f);
			manager.spawn_Point[i] = Obj("SpawnPoint" + (i + 1)).transform;
			manager.spawn_Point[i].position = new Vector3(0f, 0f, -50f - i);
		}

		GameObject hud = Obj("HUD");
		hud.AddComponent<LevelComplete>();
		Fill(hud.AddComponent<GameOverAndCompleteHandler>(), "pause", "dashboard", "rpm", "kmh", "kmhLebel", "indicators", "playMode_Sound");
	}

	static void Ads()
	{
		Obj("GoogleMobileAds").AddComponent<GoogleMobileAdsScript>().interstitialAdID = InterstitialAdID;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject obj = new GameObject(name) { tag = tag };
		obj.transform.SetParent(parent?.transform);
		obj.SetActive(active);
		return obj;
	}

	/// <summary>
	/// Gives the object children named by their index, all active or all inactive.
	/// </summary>
	static GameObject Children(GameObject obj, int count, bool active)
	{
		for (int i = 0; i < count; i++)
		{
			Obj(i.ToString(), obj, active);
		}
		return obj;
	}

	/// <summary>
	/// The level scene's part of that name, made active the first time it is asked for.
	/// </summary>
	static GameObject Part(string name, bool active = true)
	{
		return parts.TryGetValue(name, out GameObject part) ? part : parts[name] = Obj(name, null, active);
	}

	/// <summary>
	/// Joins each GameObject field that the script leaves empty to the part of its name: HUD
	/// pieces that show in play are listed, the rest (panels, hints, the finish camera) start hidden.
	/// </summary>
	static void Fill(MonoBehaviour script, params string[] shown)
	{
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
		{
			field.SetValue(script, Part(field.Name, shown.Contains(field.Name)));
		}
	}
}
