using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, run as the start runs it.</summary>
public class Jobs : GameTest
{
	[Fact]
	public void SoundAndMusicSettings()
	{
		Load();
		Assert.Equal("btnOn", Get<Image>("MusicBtn").sprite.name);
		Assert.Equal("btnOn", Get<Image>("SoundBtn").sprite.name);
		// Both preferences default to -1 here, so a missing key pulls the sum below 0; a fresh
		// load is expected to store both as 0 (on).
		Assert.Equal(0, PlayerPrefs.GetInt("music", -1) + PlayerPrefs.GetInt("sound", -1));
		Assert.Equal(1, Count("audio: IngameMusic"));
		// Turning music off stores 1, so off is 1 and on is 0 in these keys.
		Run("Options MusicClicked");
		Assert.Equal("btnOff", Get<Image>("MusicBtn").sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.False(Get<AudioSource>("Sounds").isPlaying);
		Run("Options MusicClicked");
		Assert.Equal(1, Count("audio: MenuMusic"));
		Run("Options SoundClicked", "Options CheckBoxClicked tilt", "Options BackPressed");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// Counts over the whole captured output, so these are the Button clips from all three
		// commands together.
		Assert.Equal(2, Count("audio: Button"));
	}

	[Fact]
	public void ControlScheme()
	{
		Load();
		Run("Options CheckBoxClicked buttons", "load 1 1");
		Assert.Equal("buttons", PlayerPrefs.GetString("VehicleControl", null));
		Assert.Equal("checkboxOn", Get<Image>("ButtonsCheckbox").sprite.name);
		Assert.Equal("checkboxOff", Get<Image>("TiltCheckbox").sprite.name);
	}

	[Fact]
	public void LevelSetUp()
	{
		Load();
		Constants.SetTotalCash(300);
		// With 300 gold, the test buys vehicle 2 and colour 1 before loading. The expected level
		// object is named from (mode − 1) × 10 + level: mode 2, level 3 gives Level13.
		Run("Garage VehicleClicked 2", "PurchasingPopUp YesBtnClicked", "Garage ColorClicked 1", "PurchasingPopUp YesBtnClicked", "load 2 3");
		Assert.True(Active("Car2"));
		Assert.False(Active("Car0"));
		Assert.Equal("Car2Color1", Get<MeshRenderer>("Car2").material.name);
		Assert.True(Active("Level13"));
		Assert.Equal("MarsSky", Get<Skybox>("MainCamera").material.name);
		// Mode 2 expects entry 1 of the light colour list.
		Assert.Equal(Get<LevelManager>("LevelManager").lightColorList[1], Get<Light>("Light").color);
		Run("load 3 1");
		Assert.True(Active("Level21"));
		Assert.Equal("SpaceSky", Get<Skybox>("MainCamera").material.name);
		Run("load 1 10");
		Assert.True(Active("Level10"));
		Assert.Equal("CitySky", Get<Skybox>("MainCamera").material.name);
	}

	[Fact]
	public void TimeLimit()
	{
		Load();
		Assert.Equal("Time Left:100", Get<Text>("TimeText").text);
		// The timer starts at 100 s, so 101 s runs it out; the times-up image comes first, with
		// the vehicle button hidden.
		Run("wait 101");
		Assert.True(Active("TimesUpImg"));
		Assert.False(Active("VehiclesBtn"));
		Assert.False(Active("GameOver"));
		// Game over appears only after a further 2 s, and its sound one second later.
		Run("wait 2");
		Assert.True(Active("GameOver"));
		Run("wait 1");
		Assert.Equal(1, Count("audio: GameOver"));
	}

	[Fact]
	public void TasksOneAtATime()
	{
		Load();
		Transform arrow = Engine.Find("Arrow").transform;
		// The arrow first points at the paint task (yaw 315, checked to one decimal place).
		Assert.Equal(315, arrow.rotation.eulerAngles.y, 1);
		VehicleControl car = Get<VehicleControl>("Player");
		// Sets inputs to 1 so the ring entry can be seen zeroing acceleration and steering.
		car.accelFwd = car.steerAmount = car.speed = 1;
		Run("Player OnTriggerEnter YellowRing_Paint");
		Assert.True(Active("TaskTimer"));
		Assert.Equal(0, car.accelFwd + car.steerAmount);
		Run("wait 5");
		Assert.False(Active("TaskTimer"));
		Assert.False(Active("YellowRing_Paint"));
		Assert.False(Active("PaintTask"));
		Assert.True(Active("WashingTask"));
		Run("Player OnTriggerEnter YellowRing_Washing");
		// The washing task stops the car and holds it kinematic for its 5 s.
		Assert.Equal(0, car.speed);
		Assert.True(Get<Rigidbody>("Player").isKinematic);
		Run("wait 5");
		Assert.False(Get<Rigidbody>("Player").isKinematic);
		Run("Player OnTriggerEnter YellowRing_Lifter", "wait 2.9");
		// The lifter sets the camera's ending flag for about 3 s: still set at 2.9 s, cleared by
		// 3.1 s.
		Assert.True(Get<VehicleCamera>("VehicleCamera").isEndingPoint);
		Run("wait 0.2");
		Assert.False(Get<VehicleCamera>("VehicleCamera").isEndingPoint);
		Run("wait 2", "Player OnTriggerEnter YellowRing_Oil", "wait 5", "Player OnTriggerEnter YellowRing_Engine", "wait 5");
		// After all five tasks the arrow turns to yaw 180.
		Assert.Equal(180, arrow.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void HelpVoice()
	{
		Load();
		Run("wait 61");
		// In 61 s the help voice plays three times.
		Assert.Equal(3, Count("audio: Help"));
	}

	[Fact]
	public void Crash()
	{
		Load();
		try {
			Run("Player OnCollisionEnter Hurdle");
			Assert.True(Active("CrashedImg") && Active("Blast"));
			Assert.False(Active("VehiclesBtn") || Active("Sounds"));
			Assert.True(Get<Rigidbody>("Player").isKinematic);
			Assert.True(Get<VehicleCamera>("VehicleCamera").isEndingPoint);
			// The counts are non-negative, so a product of 1 means each crash sound played exactly
			// once.
			Assert.Equal(1, Count("audio: CarCrash") * Count("audio: Crash"));
			Run("wait 2");
			Assert.True(Active("GameOver"));
			// A second hit after game over has no assertion; it only has to run without throwing.
			Run("Player OnCollisionEnter Hurdle");
		} finally {
			// The crash hides Sounds; re-enabling it keeps the shared scene usable for later
			// tests.
			Engine.Find("Sounds").SetActive(true);
		}
	}

	[Fact]
	public void RingsGatesPickupsFinish()
	{
		Load();
		// Both counters are static and outlast a test, so the test compares against the values
		// read before acting.
		int rings = UIManager.RingCrossingCounter, stars = UIController.LevelStar;
		// The 0.02 s wait lets the star's particle clone appear.
		Run("Player OnTriggerEnter GreenRing", "Player OnTriggerEnter Star", "wait 0.02");
		Assert.Equal(rings + 1, UIManager.RingCrossingCounter);
		Assert.Equal(stars + 1, UIController.LevelStar);
		Assert.False(Active("GreenRing") || Active("StarRoot"));
		Assert.True(Active("StarParticles(Clone)"));
		Assert.Equal(1, Count("audio: GreenRing") * Count("audio: Star"));
		VehicleCamera camera = Get<VehicleCamera>("VehicleCamera");
		Run("Player OnTriggerEnter PaintGate");
		Assert.True(camera.isAnimate);
		Run("Player OnTriggerEnter WashGate");
		Assert.False(camera.isAnimate);
		// WashGate clears the camera's animate flag unless the paint ring was entered first; after
		// that it sets the flag.
		Run("Player OnTriggerEnter YellowRing_Paint", "Player OnTriggerEnter WashGate");
		Assert.True(camera.isAnimate);
		Run("Player OnTriggerEnter FinalDestination");
		Assert.True(Get<Rigidbody>("Player").isKinematic);
		// Reaching the finish freezes the car and hides the arrow; the complete screen follows
		// within 6 s.
		Assert.False(Active("Arrow"));
		Run("wait 6");
		Assert.True(Active("LevelComplete"));
		Assert.Equal(1, Count("audio: LevelComplete"));
	}

	[Fact]
	public void LuckyLevelBonus()
	{
		// Level 2 is a lucky level.
		Load(1, 2);
		Run("Player OnTriggerEnter FinalDestination", "wait 6");
		Assert.Equal("on Level: 2", Get<Text>("BonusText").text);
		Assert.True(Get<Button>("BonusBtn").interactable);
		Assert.False(Get<Image>("Locker").enabled);
		Run("LevelComplete showRewardPOP");
		// Preferences were cleared at load, so the whole balance is the reward just given.
		int gold = Constants.GetTotalCash();
		Assert.Equal("You have been awarded with " + gold + " Gold", Get<Text>("BonusMsg").text);
		Assert.Equal("Gold" + gold, Get<Image>("Inventory").sprite.name);
		Run("LevelComplete disableCongratsPanel");
		// Once level 2 is claimed, the bonus text moves on to level 4 and the button is disabled.
		Assert.Equal("On Level: 4", Get<Text>("BonusText").text);
		Assert.False(Get<Button>("BonusBtn").interactable);
		Run("LevelComplete bonusClick");
		Assert.True(Active("CongratsPanel"));
		Assert.Equal(1, Count("audio: Button"));
		// Level 3 is not lucky, so its button stays disabled.
		Run("load 1 3", "Player OnTriggerEnter FinalDestination", "wait 6");
		Assert.False(Get<Button>("BonusBtn").interactable);
	}

	[Fact]
	public void Garage()
	{
		Load();
		PurchasingPopUp popUp = Get<PurchasingPopUp>("PurchasingPopUp");
		Run("Garage VehicleClicked 1");
		// With no gold, clicking vehicle 1 gives a warning with Back and Store but no Yes.
		Assert.Equal("Warning", popUp.title.text);
		Assert.StartsWith("Not Enough Gold", popUp.msg.text);
		Assert.True(Active("BackBtn") && Active("StoreBtn") && !Active("YesBtn"));
		Run("PurchasingPopUp StoreBtnClicked", "PurchasingPopUp BackBtnClicked");
		Assert.True(Active("Store"));
		Constants.SetTotalCash(120);
		Run("Garage VehicleClicked 1");
		Assert.Equal("Confirmation", popUp.title.text);
		Assert.Equal("Are You Sure ?", popUp.msg.text);
		Run("PurchasingPopUp NoBtnClicked");
		Assert.False(Active("PurchasingPopUp") || PlayerPrefs.HasKey("SelectedVehicle"));
		Run("Garage VehicleClicked 1", "PurchasingPopUp YesBtnClicked");
		// Vehicle 1 costs 100: 120 − 100 leaves 20.
		Assert.Equal(20, Constants.GetTotalCash());
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedVehicle"));
		Assert.False(Active("PurchasingPopUp"));
		Run("Garage ColorClicked 1");
		// With only 20 gold left, colour 1 can't be bought.
		Assert.Equal("Warning", popUp.title.text);
	}

	[Fact]
	public void OwnedVehicleOrColourIsSelectedWithoutPopUp()
	{
		Load();
		// Marking the items as bought is enough for a click to select them directly.
		PlayerPrefs.SetInt("VehiclePurchased3", 1);
		PlayerPrefs.SetInt("ColorPurchased2", 1);
		Run("Garage VehicleClicked 3", "Garage ColorClicked 2");
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedVehicle"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedVehicleColor"));
		// Index 0 counts as owned with no purchase key set.
		Run("Garage VehicleClicked 0", "Garage ColorClicked 0");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedVehicle") + PlayerPrefs.GetInt("SelectedVehicleColor"));
		Assert.False(Active("PurchasingPopUp"));
	}

	[Fact]
	public void Dialogs()
	{
		Load();
		Run("CrashPopUp MsgChange \"Out of fuel\"");
		Assert.Equal("Out of fuel", Get<Text>("CrashPopUp").text);
		Run("CrashPopUp BackBtn");
		Assert.True(Active("GameOver") && !Active("CrashPopUp"));
		Run("load 1 1", "GenericPopUp InitPopUp \"Title\" \"Text\" \"OK\"");
		Text[] texts = Engine.Find("GenericPopUp").GetComponents<Text>();
		// The three Text components hold title, message and button label, in that order.
		Assert.Equal("Title Text OK", texts[0].text + " " + texts[1].text + " " + texts[2].text);
		Time.timeScale = 0.5f;
		Run("GenericPopUp BackButtonCLicked");
		// Closing the generic pop-up restores time scale 1 without opening game over.
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("GameOver"));
		Run("PopUp InitPopUp a b c d");
		Assert.Equal("c", Get<PopUp>("PopUp").btn_txt.text);
		// The PopUp's back button opens game over one frame (0.02 s) later.
		Run("PopUp BackBtn", "wait 0.02");
		Assert.True(Active("GameOver"));
		Assert.False(Active("GenericPopUp") || Active("PopUp"));
	}

	[Fact]
	public void HelicopterButtonsAndFollowCamera()
	{
		Load();
		HelicopterController heli = Get<HelicopterController>("Heli");
		foreach (string button in new[] { "speedup", "speeddown", "Forward_move", "Backward_move", "Right_move", "Left_move" })
			Run("HeliCamera " + button + "_pointerdown");
		Assert.True(heli.Move_up && heli.Move_Down && heli.Forward_move && heli.Backward_move && heli.Right_move && heli.Left_move);
		foreach (string button in new[] { "speedup_pointerup", "speeddown_pointerup", "Forward_move_pointerdoUp", "Backward_move_pointerdoUp", "Right_move_pointerdoUp", "Left_move_pointerdoUp" })
			Run("HeliCamera " + button);
		Assert.False(heli.Move_up || heli.Move_Down || heli.Forward_move || heli.Backward_move || heli.Right_move || heli.Left_move);
		Transform camera = Engine.Find("HeliCamera").transform;
		Run("wait 2");
		// After 2 s the follow camera sits within 1 unit of the origin and faces yaw 90.
		Assert.True(camera.position.magnitude < 1);
		Assert.Equal(90, camera.rotation.eulerAngles.y, 0);
	}

	[Fact]
	public void ShowroomSpin()
	{
		Load();
		Transform showroom = Engine.Find("Showroom").transform;
		try {
			// A bare touch and touch 0 both give the idle turn of −0.004° per frame. Touch 10
			// gives 10 × 2 × 0.8 × 0.02 = 0.32° the other way.
			Assert.Equal(-0.004f, Turn(showroom, "touch"), 3);
			Assert.Equal(-10 * 2 * 0.8f * 0.02f, Turn(showroom, "touch 10"), 3);
			Assert.Equal(-0.004f, Turn(showroom, "touch 0"), 3);
		} finally {
			// A bare touch is put back, so the touch 10 set above can't carry into the following
			// test.
			Run("touch");
		}
	}

	static float Turn(Transform showroom, string touch)
	{
		float before = showroom.rotation.eulerAngles.y;
		Run(touch, "wait 0.02");
		// Wraps the yaw change into [−180, 180): 359.9 to 0.1 gives −359.8 + 540 = 180.2, % 360 =
		// 180.2, − 180 = 0.2.
		return (showroom.rotation.eulerAngles.y - before + 540) % 360 - 180;
	}

	[Fact]
	public void TrafficCar()
	{
		Load();
		CarColorChange car = Get<CarColorChange>("TrafficCar");
		// The body material must be one of the car's colour list.
		Assert.Contains(car.bodyMesh.material, car.CarColorList);
		Run("wait 3");
		Assert.All(car.tweenRotaionList, tween => Assert.False(tween.enabled));
		hoMove mover = Get<hoMove>("TrafficCar");
		Run("TrafficTrigger OnTriggerEnter Hurdle");
		Assert.True(mover.enabled);
		// A hurdle entering the trigger doesn't pause the car or sound the horn.
		Assert.Equal(0, Count("audio: Horn"));
		Run("TrafficTrigger OnTriggerEnter Player");
		Assert.False(mover.enabled);
		Assert.Equal(1, Count("audio: Horn"));
		Run("TrafficTrigger OnTriggerExit Player", "wait 1.9");
		Assert.False(mover.enabled);
		Run("wait 0.2");
		// The car resumes about 2 s after the player leaves: paused at 1.9 s, moving at 2.1 s.
		Assert.True(mover.enabled);
		// Paused while any vehicle is still inside, and a return within 2 s keeps it paused.
		Run("TrafficTrigger OnTriggerEnter Player", "TrafficTrigger OnTriggerEnter TrafficCar", "TrafficTrigger OnTriggerExit Player", "wait 2.1");
		Assert.False(mover.enabled);
		Run("TrafficTrigger OnTriggerExit TrafficCar", "wait 1", "TrafficTrigger OnTriggerEnter Player", "wait 1.1");
		Assert.False(mover.enabled);
	}

	[Fact]
	public void ScreenFader()
	{
		Load();
		Image image = Get<Image>("Fader");
		Run("Fader FadeIn", "wait 0.78");
		// The fade-in reaches full alpha within 0.78 s and then holds.
		Assert.True(image.color.a >= 1);
		float top = image.color.a;
		Run("wait 0.1");
		Assert.Equal(top, image.color.a);
		Run("Fader FadeOut", "wait 0.78");
		Assert.True(image.color.a <= 0);
		// The later call wins when one fade starts while the other runs.
		Run("Fader FadeIn", "wait 0.2", "Fader FadeOut", "wait 0.78");
		Assert.True(image.color.a <= 0);
	}

	[Fact]
	public void Stickers()
	{
		Load();
		Run("Showroom StickersTexturesChange 2");
		Assert.All(Get<Stickers>("Showroom").stickersList, sticker => Assert.Equal("StickerMat2", sticker.material.name));
	}
}
