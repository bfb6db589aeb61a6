// The game's scene, built as the Unity editor would hold it (a stand-in: no scene file is here): one
// object per script, its fields wired. Materials, sprites and sound clips are named blanks, and an
// object given a tag gets a Collider.
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>Loads the scene with the menu's choice, as the main menu would, and runs its first frame.</summary>
	public static void Load(int mode, int level)
	{
		UIController.SelectedMissionMode = mode;
		UIController.SelectedLevel = level;
		Engine.LoadScene(Build);
		Engine.Frame();
	}

	/// <summary>
	/// The order of the Make calls is the order in which components get Awake, Start and Update,
	/// and the order in which FindObjectOfType searches. Moving a block can therefore change which
	/// script runs first or which one is found.
	/// </summary>
	static void Build()
	{
		SoundController sounds = Make<SoundController>("Sounds");
		// The AudioSource sits beside the SoundController. Each clip is an empty asset whose name
		// is printed when it plays.
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.menu_music_clip = Blank<AudioClip>("MenuMusic");
		sounds.ingame_music_clip = Blank<AudioClip>("IngameMusic");
		sounds.btn_sound_clip = Blank<AudioClip>("Button");
		sounds.level_complete = Blank<AudioClip>("LevelComplete");
		sounds.game_over = Blank<AudioClip>("GameOver");
		sounds.greenRing = Blank<AudioClip>("GreenRing");
		sounds.carCrash = Blank<AudioClip>("CarCrash");
		sounds.starsCollect = Blank<AudioClip>("Star");
		sounds.GreetingSoundsList = Blanks<AudioClip>("Greeting1", "Greeting2");
		sounds.CrashSoundsList = Blanks<AudioClip>("Crash1", "Crash2");
		sounds.TrafficSoundsList = Blanks<AudioClip>("Horn1", "Horn2");
		sounds.HelpSoundsList = Blanks<AudioClip>("Help1", "Help2");

		OptionsUIController options = Make<OptionsUIController>("Options");
		options.btnOn_Img = Blank<Sprite>("btnOn");
		options.btnOff_Img = Blank<Sprite>("btnOff");
		options.checkboxOn = Blank<Sprite>("checkboxOn");
		options.checkboxOff = Blank<Sprite>("checkboxOff");
		// The four images are children of Options, so each is live only while Options is.
		options.music_Img = Make<Image>("MusicBtn", options.gameObject);
		options.sound_Img = Make<Image>("SoundBtn", options.gameObject);
		options.tilt_Img = Make<Image>("TiltCheckbox", options.gameObject);
		options.button_Img = Make<Image>("ButtonsCheckbox", options.gameObject);

		VehicleSelection garage = Make<VehicleSelection>("Garage");
		// These are five prices for the five cars made below. The price 0 at index 0 makes the
		// first vehicle owned from the start. ColorPrice 50 applies to every colour but colour 0.
		garage.VehiclePrices = new int[] { 0, 100, 250, 400, 600 };
		garage.ColorPrice = 50;
		garage.purchasingPopUp = Make<PurchasingPopUp>("PurchasingPopUp");
		GameObject popUp = garage.purchasingPopUp.gameObject;
		// Because it is switched off during the build, the popup gets no Awake or OnEnable until
		// VehicleSelection switches it on. By then it has already set the purchase type and
		// whether the cash suffices.
		popUp.SetActive(false);
		garage.purchasingPopUp.msg = popUp.AddComponent<Text>();
		garage.purchasingPopUp.title = popUp.AddComponent<Text>();
		garage.purchasingPopUp.noBtn = Make("NoBtn", popUp);
		garage.purchasingPopUp.yesBtn = Make("YesBtn", popUp);
		garage.purchasingPopUp.backBtn = Make("BackBtn", popUp);
		garage.purchasingPopUp.storeBtn = Make("StoreBtn", popUp);
		garage.purchasingPopUp.storePop = Make("Store", null, null, false);

		Stickers stickers = Make<Stickers>("Showroom");
		stickers.gameObject.AddComponent<CharacterRotation>().target = stickers.transform;
		stickers.stickersList = new MeshRenderer[] { Make<MeshRenderer>("Sticker1", stickers.gameObject), Make<MeshRenderer>("Sticker2", stickers.gameObject) };
		stickers.matList = Blanks<Material>("StickerMat0", "StickerMat1", "StickerMat2");

		ScreenFaderSB fader = Make<ScreenFaderSB>("Fader");
		// The fader's image starts black with alpha 0, so it is fully transparent.
		fader.FaderImage = fader.gameObject.AddComponent<Image>();
		fader.FaderImage.color = new Color(0, 0, 0, 0);

		UIManager ui = Make<UIManager>("UI");
		// This is one active, unparented text that all thirty levels share as their TimeText.
		Text timeText = Make<Text>("TimeText");
		ui.TaskTimerText = Make<Text>("TaskTimer", null, null, false);
		// The panel is the text's own object, so TaskTimerShow and the end of the countdown switch
		// the number on and off with it.
		ui.TaskTimerPanel = ui.TaskTimerText.gameObject;
		ui.crashedImg = Make("CrashedImg", null, null, false);
		ui.TimesupImg = Make("TimesUpImg", null, null, false);
		ui.vehiclesBtn = Make("VehiclesBtn");
		ui.GameOverPopUp = Make("GameOver", null, null, false);

		GameStatePanel bonus = Make<GameStatePanel>("LevelComplete", null, null, false);
		// The level-complete popup is the GameStatePanel's own object and starts off, so the panel
		// wakes only when UIManager.LevelComplete switches it on.
		GameObject levelComplete = ui.LevelCompletePopUp = bonus.gameObject;
		bonus.isLevelClearState = true;
		bonus.luckyLevels = new int[] { 2, 4, 6 };
		bonus.CoinSound = Blank<AudioClip>("Coin");
		bonus.ref_BonusText = Make<Text>("BonusText", levelComplete);
		bonus.ref_Bonus_btn = Make<Button>("BonusBtn", levelComplete);
		bonus.ref_Bonus_btn.interactable = false;
		bonus.ref_Locker = Make<Image>("Locker", levelComplete);
		bonus.ref_HandPointing = Make("HandPointing", levelComplete, null, false);
		bonus.ref_congratsPanel = Make("CongratsPanel", levelComplete, null, false);
		bonus.ref_bonusMsg = Make<Text>("BonusMsg", bonus.ref_congratsPanel);
		bonus.ref_inventory = Make<Image>("Inventory", bonus.ref_congratsPanel);
		bonus.ref_inventorySprites = Blanks<Sprite>("Gold100", "Gold150", "Gold200");

		CrashPopUP crash = Make<CrashPopUP>("CrashPopUp");
		crash.msg = crash.gameObject.AddComponent<Text>();
		GenericPopUp1 generic = Make<GenericPopUp1>("GenericPopUp");
		generic.title = generic.gameObject.AddComponent<Text>();
		generic.msg = generic.gameObject.AddComponent<Text>();
		generic.btnText = generic.gameObject.AddComponent<Text>();
		generic.backBtn = Make("GenericBackBtn", generic.gameObject);
		PopUp plain = Make<PopUp>("PopUp");
		plain.title_txt = plain.gameObject.AddComponent<Text>();
		plain.msg_txt = plain.gameObject.AddComponent<Text>();
		plain.btn_txt = plain.gameObject.AddComponent<Text>();

		PlayerController player = Make<PlayerController>("Player", null, "Player");
		// UIManager reaches this Rigidbody through the camera's Car and makes it non-kinematic
		// again when the task timer runs out.
		player.gameObject.AddComponent<Rigidbody>();
		player.gameObject.AddComponent<VehicleControl>();
		player.Blast = Make("Blast", player.gameObject, null, false);
		player.arrowPointer = Make("Arrow", player.gameObject);
		player.starParticlesEffect = Make("StarParticles", null, null, false);

		GameObject heli = Make("Heli");
		heli.AddComponent<HelicopterController>();
		heli.AddComponent<Rigidbody>();
		// The helicopter is turned 90 degrees about Y. Rotating forward (0, 0, 1) this way gives
		// (1, 0, 0), so it faces along x.
		heli.transform.rotation = Quaternion.Euler(0, 90, 0);
		VehicleCamera vehicleCamera = Make<VehicleCamera>("VehicleCamera");
		vehicleCamera.Car = player.gameObject;
		vehicleCamera.Heli = heli;
		FollowTargetCamera heliCamera = Make<FollowTargetCamera>("HeliCamera");
		heliCamera.Target = heli.transform;
		// The helicopter camera starts 20 units behind the origin along z.
		heliCamera.transform.position = new Vector3(0, 0, -20);

		LevelManager levels = Make<LevelManager>("LevelManager");
		levels.CarsList = new GameObject[5];
		levels.CarsBodyList = new MeshRenderer[5];
		for (int i = 0; i < 5; i++) {
			// Each car body is an inactive child of the player. CarsList holds the same five
			// objects, so index i names one car in both lists.
			levels.CarsBodyList[i] = Make<MeshRenderer>("Car" + i, player.gameObject, null, false);
			levels.CarsList[i] = levels.CarsBodyList[i].gameObject;
		}
		levels.CarColorList_1 = Blanks<Material>("Car0Color0", "Car0Color1", "Car0Color2");
		levels.CarColorList_2 = Blanks<Material>("Car1Color0", "Car1Color1", "Car1Color2");
		levels.CarColorList_3 = Blanks<Material>("Car2Color0", "Car2Color1", "Car2Color2");
		levels.CarColorList_4 = Blanks<Material>("Car3Color0", "Car3Color1", "Car3Color2");
		levels.CarColorList_5 = Blanks<Material>("Car4Color0", "Car4Color1", "Car4Color2");
		levels.skyList = Blanks<Material>("CitySky", "MarsSky", "SpaceSky");
		levels.lightColorList = new Color[] { new Color(1, 1, 1, 1), new Color(1, 0.6f, 0.4f, 1), new Color(0.6f, 0.6f, 1, 1) };
		levels.mainCamSkybox = Make<Skybox>("MainCamera");
		levels.directionalLight = Make<Light>("Light");
		levels.LevelList = new GameObject[30];
		for (int n = 1; n <= 30; n++) {
			// Level n is stored at index n - 1, so LevelList[0] is level 1.
			levels.LevelList[n - 1] = MakeLevel(n, timeText);
		}

		CarColorChange traffic = Make<CarColorChange>("TrafficCar", null, "TrafficVehicle");
		traffic.gameObject.AddComponent<hoMove>();
		traffic.bodyMesh = traffic.gameObject.AddComponent<MeshRenderer>();
		traffic.CarColorList = Blanks<Material>("TrafficRed", "TrafficBlue", "TrafficWhite");
		traffic.tweenRotaionList = new TweenRotation[4];
		for (int i = 0; i < 4; i++) {
			traffic.tweenRotaionList[i] = Make<TweenRotation>("Wheel" + i, traffic.gameObject);
		}
		traffic.DisableTime = 3;
		// The trigger is an untagged child, so its Collider is added here rather than by Make.
		Make<TrafficController>("TrafficTrigger", traffic.gameObject).gameObject.AddComponent<Collider>();
	}

	/// <summary>A level: five inactive tasks, each holding its ring, then the gates, pickups,
	/// hurdle and finish, each placed apart so that the arrow's heading tells which it points at.</summary>
	static GameObject MakeLevel(int n, Text timeText)
	{
		Level level = Make<Level>("Level" + n, null, null, false);
		level.TimeText = timeText;
		level.TotalNoTask = 5;
		level.TaskList = new GameObject[5];
		string[] tasks = { "Paint", "Washing", "Lifter", "Oil", "Engine" };
		for (int i = 0; i < 5; i++) {
			level.TaskList[i] = Make(tasks[i] + "Task", level.gameObject, null, false);
			// Rings sit on z = 40 at x = 20·i − 40, giving -40, -20, 0, 20 and 40 for Paint
			// through Engine. Each ring sits inside its switched-off task.
			Make("YellowRing_" + tasks[i], level.TaskList[i], "TargetTask").transform.position = new Vector3(20 * i - 40, 0, 40);
		}
		Make("PaintGate", level.gameObject, "PaintGate");
		Make("WashGate", level.gameObject, "WashGate");
		Make("GreenRing", level.gameObject, "GreenPointer");
		// The star sits one level deeper, under an active StarRoot.
		Make("Star", Make("StarRoot", level.gameObject), "Star");
		Make("Hurdle", level.gameObject, "Hurdles");
		// The finish lies at z = -50. The gates, green ring, star root and hurdle stay at the
		// origin.
		Make("FinalDestination", level.gameObject, "FinalDestination").transform.position = new Vector3(0, 0, -50);
		return level.gameObject;
	}

	/// <summary>
	/// The parent is set before SetActive so that activeInHierarchy already sees it. While
	/// Engine.building is set, switching an object on wakes nothing; LoadScene wakes the whole
	/// scene afterwards.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		if (tag != null) {
			g.tag = tag;
			g.AddComponent<Collider>();
		}
		return g;
	}

	static T Make<T>(string name, GameObject parent = null, string tag = null, bool active = true) where T : Component, new()
	{
		// The component is added after the object's active state is set. It is not woken here but
		// wakes with its object.
		return Make(name, parent, tag, active).AddComponent<T>();
	}

	static T Blank<T>(string name) where T : Object, new()
	{
		// This is an asset with only a name and no content.
		return new T { name = name };
	}

	static T[] Blanks<T>(params string[] names) where T : Object, new()
	{
		// The array keeps the order of the names given, so element i is names[i].
		return System.Array.ConvertAll(names, Blank<T>);
	}
}
