using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One short test a job of shared/JOBS.md, in its order.</summary>
public class JobTests : GameTest
{
	/// <summary>
	/// GetBool gives false for a parameter that was never set, so this reads closed until something
	/// sets "open".
	/// </summary>
	static bool DoorsOpen => Get<Animator>("MyCanvas").GetBool("open");

	[Fact]
	public void TitleMenuOpensThenLoadsGarageOrQuits()
	{
		Assert.True(DoorsOpen);
		// The click runs one frame, so about 1.42 s have passed here and the scene is still the
		// title. The 0.2 s wait below lets the load happen, so the switch to the garage falls
		// between the two waits.
		Run("start_gui.play", "wait 1.4");
		Assert.False(DoorsOpen);
		Assert.Equal("StartScene", Engine.Scene);
		Run("wait 0.2");
		Assert.Equal("Garage_Scene", Engine.Scene);
		Assert.True(Exists("GameMusic"));
		// Restarts the game so that exit is tried from a fresh title screen rather than from the
		// garage.
		Host.Start();
		Run("start_gui.exit");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void MusicButtonPlaysThenPauses()
	{
		// Each click toggles the music: the first one plays it and shows sprite "one", the second
		// pauses it and shows "two".
		Run("SoundEffect.OnClick");
		Assert.True(Get<AudioSource>("GameMusic").isPlaying);
		Assert.Equal("one", Get<SpriteRenderer>("MusicButton").sprite.name);
		Run("SoundEffect.OnClick");
		Assert.False(Get<AudioSource>("GameMusic").isPlaying);
		Assert.Equal("two", Get<SpriteRenderer>("MusicButton").sprite.name);
	}

	[Fact]
	public void GarageFirstRunSeedsPrefs()
	{
		Garage();
		Assert.Equal(2000, Int("TotalCoins"));
		Assert.Equal("2000", Text("coins"));
		Assert.Equal(5, Int("total_exp"));
		Assert.Equal("no", Pref("Firstime"));
		Assert.Equal("Locked", Pref("Shas"));
		Assert.Equal(5000, Int("Shas_price"));
		Assert.Equal("free_mode", Pref("challenge_mode"));
		// On first entry the stored previous car equals the current choice.
		Assert.Equal(Pref("selected_car"), Pref("oldcar"));
	}

	[Fact]
	public void CarouselStepsThroughCars()
	{
		Garage();
		// The loop starts at index 1 because CustomizeCar stores cars[0] as the choice when none
		// is set. Each right arrow then selects the next name in order.
		for (int i = 1; i < Scenes.Cars.Length; i++) {
			Run("second_GUI.rightArrow");
			Assert.Equal(Scenes.Cars[i], Pref("selected_car"));
		}
		Assert.Equal("Shas", Sprite("main"));
		Assert.True(Active("lockk"));
		// 5000 is the Shas_price seeded on first entry, which the test above checks.
		Assert.Equal("5000", Text("Price_Text"));
		Run("second_GUI.leftArrow");
		Assert.Equal("Range_Rover", Sprite("main"));
	}

	[Fact]
	public void ChoosingUnlockedCarSwapsIt()
	{
		Garage();
		// One right arrow selects the second car, and main_btn swaps the garage clone and its
		// Skidmarks clone for that car.
		Run("second_GUI.rightArrow", "second_GUI.main_btn");
		Assert.Equal(11, Int("load"));
		Assert.Equal("hummar", Sprite("main"));
		Assert.False(Exists("hummer(Clone)"));
		Assert.True(Exists("lexus(Clone)"));
		Assert.True(Exists("Skidmarks(Clone)"));
		Assert.False(Active("chooseCanvas"));
		Assert.Equal("lexus", Pref("oldcar"));
		Vector3 before = Get<Transform>("Main Camera").position;
		Run("wait 0.5");
		// Only a change in position is checked, not where the camera ends up.
		Assert.NotEqual(before, Get<Transform>("Main Camera").position);
	}

	[Fact]
	public void BuyingLockedCarTakesItsPrice()
	{
		Garage();
		// Nine right arrows reach the tenth car. Buying it takes the 2000 seeded coins down to 0,
		// so its price is 2000.
		Repeat("second_GUI.rightArrow", 9);
		Run("second_GUI.main_btn");
		Assert.True(Active("BuyConfirm"));
		Assert.False(Active("lockk"));
		Run("second_GUI.Buy");
		Assert.Equal(0, Int("TotalCoins"));
		Assert.Equal("0", Text("coins"));
		Assert.Equal("UnLocked", Pref("chevorlet"));
		Assert.False(Active("Price_Image"));
		Assert.True(Exists("chevorlet(Clone)"));
		Assert.False(Exists("hummer(Clone)"));
	}

	[Fact]
	public void FinishedVideoPays500()
	{
		Garage();
		Run("second_GUI.Watch_Video");
		// The stub reports every ad as Finished, so the reward takes the 2000 seeded coins to
		// 2500.
		Assert.Equal(2500, Int("TotalCoins"));
		Assert.Equal("2500", Text("coins"));
	}

	[Fact]
	public void AdsStartInGarage()
	{
		// Nothing has called Initialize on the title screen, so the stub reports no ad ready.
		Assert.False(Advertisement.isReady(null));
		Garage();
		Assert.True(Advertisement.isReady(null));
	}

	[Fact]
	public void ModeChooserSetsMode()
	{
		Garage();
		// Three steps right from free_mode reach drift_track, and one step back gives
		// hit_cones_enemy.
		Repeat("second_GUI.chng_rightArrow", 3);
		Assert.Equal("drift_track", Pref("challenge_mode"));
		Assert.Equal("five", Pref("selected_terrain"));
		Assert.Equal("DriftTrack", Sprite("chng_btn"));
		Assert.Equal("level", Sprite("img"));
		Run("second_GUI.chng_leftArrow");
		Assert.Equal("hit_cones_enemy", Pref("challenge_mode"));
		Assert.Equal("Easy", Text("text"));
	}

	[Fact]
	public void ModeOptionsFollowMode()
	{
		Garage();
		Run("second_GUI.rightArrow_levels");
		// In free mode the levels arrow counts AI cars. After one step of the mode chooser, the
		// same arrow sets the difficulty instead.
		Assert.Equal(1, Int("ai_car"));
		Assert.Equal("1", Text("text"));
		Run("second_GUI.chng_rightArrow", "second_GUI.rightArrow_levels");
		Assert.Equal("Hard", Pref("Level"));
		Assert.Equal("Hard", Text("text"));
	}

	[Fact]
	public void MenuPanelsShowAndHide()
	{
		Garage();
		Run("second_GUI.challenge_btn");
		Assert.True(Active("tracksObj"));
		Assert.False(Active("chngObj"));
		Run("second_GUI.backbtn");
		Assert.False(Active("tracksObj"));
		Assert.True(Active("chngObj"));
		Run("second_GUI.back_challenge");
		// Leaving the challenge panel removes both garage clones.
		Assert.False(Exists("hummer(Clone)"));
		Assert.False(Exists("Skidmarks(Clone)"));
	}

	[Fact]
	public void JoystickChoiceIsStored()
	{
		Garage();
		Run("second_GUI.joystick");
		Assert.Equal("yes", Pref("joystick"));
		Run("second_GUI.dric");
		Assert.Equal("no", Pref("joystick"));
	}

	[Fact]
	public void EscapeInGarageLoadsTitle()
	{
		Garage();
		// The key is pressed for one frame, and a load the game requests in that frame runs at the
		// frame's end, so the scene can be checked at once.
		Run("key Escape");
		Assert.Equal("StartScene", Engine.Scene);
	}

	[Fact]
	public void TerrainChooserStepsAndOpensInput()
	{
		Tracks();
		Assert.Equal("one", Pref("selected_terrain"));
		Run("terreain_script.rightArrow");
		Assert.Equal("two", Pref("selected_terrain"));
		Assert.Equal("two", Sprite("main"));
		Run("terreain_script.main_btn");
		Assert.Equal(1, Int("sound"));
		Assert.False(Active("trackChoose"));
		Assert.True(Active("inputOption"));
	}

	[Fact]
	public void AiCountStepsInFreeMode()
	{
		Tracks();
		Assert.Equal(1, Int("ai_car"));
		Run("AI_cars.rightArrow");
		Assert.Equal(2, Int("ai_car"));
		Assert.Equal("2", Text("text"));
	}

	[Fact]
	public void DoorsLeadFromGarageToCityAndBack()
	{
		Garage();
		Assert.True(DoorsOpen);
		Assert.Equal("", Pref("gui"));
		// The "gui" pref is still empty at first and is set to "yes" within 1.3 s.
		Run("wait 1.3");
		Assert.Equal("yes", Pref("gui"));
		Run("doors_controller.garage_next");
		Assert.False(DoorsOpen);
		Assert.Equal("no", Pref("open"));
		Run("wait 1.6");
		Assert.Equal("ChooseTracks", Engine.Scene);
		Run("doors_controller.choose_next", "wait 1.6");
		Assert.Equal("TheCity", Engine.Scene);
		Run("doors_controller.back_to_garage", "wait 1.6");
		Assert.Equal("Garage_Scene", Engine.Scene);
		Assert.Equal("no", Pref("gui"));
		// On returning to the garage there must be exactly one car clone and one Skidmarks clone,
		// not a kept one plus a fresh one.
		Assert.Single(Engine.Objects, g => g.name == "hummer(Clone)");
		Assert.Single(Engine.Objects, g => g.name == "Skidmarks(Clone)");
	}

	[Fact]
	public void FollowCameraTrailsCar()
	{
		City();
		CamSmoothFollow follow = Get<CamSmoothFollow>("Main Camera");
		Assert.Equal("hummer(Clone)", follow.target.name);
		Run("wait 2");
		Vector3 p = follow.transform.position;
		Assert.Equal(5f, p.y, 1);
		Assert.Equal(-10f, p.z, 1);
		// 26.57° is the angle whose tangent is 0.5, which matches looking down 5 units over 10.
		Assert.Equal(26.57f, follow.transform.rotation.eulerAngles.x, 1);
	}

	[Fact]
	public void LookAtCameraTurnsToCar()
	{
		City();
		CamSmoothLookAt look = Get<CamSmoothLookAt>("LookCamera");
		Assert.Equal("hummer(Clone)", look.target.name);
		Assert.True(look.GetComponent<Rigidbody>().freezeRotation);
		Assert.Equal(1f, Time.timeScale);
		Run("wait 1");
		// 33.69° is the angle whose tangent is 2/3.
		Assert.Equal(33.69f, look.transform.rotation.eulerAngles.x, 1);
	}

	[Fact]
	public void SwitchTurnsFollowOffAndOn()
	{
		City();
		// The pref is set directly rather than through the UI. The camera switch reads it in the
		// next frame: 2 turns the follow camera off and 3 turns it back on.
		PlayerPrefs.SetInt("camera", 2);
		Run("wait 0.02");
		Assert.False(Get<CamSmoothFollow>("Main Camera").enabled);
		PlayerPrefs.SetInt("camera", 3);
		Run("wait 0.02");
		Assert.True(Get<CamSmoothFollow>("Main Camera").enabled);
	}

	[Fact]
	public void CameraPresetsAndLeaderboardClose()
	{
		City();
		CamSmoothFollow follow = Get<CamSmoothFollow>("Main Camera");
		Run("playScene_gui.cameraSwitcher");
		Assert.False(follow.enabled);
		Run("playScene_gui.cameraSwitcher");
		Assert.True(follow.enabled);
		// Two presses come back to the follow camera with distance 4, height 1.5 and smoothTime
		// 0.25.
		Assert.Equal((4f, 1.5f, 0.25f), (follow.distance, follow.height, follow.smoothTime));
		Run("playScene_gui.exitleader");
		Assert.False(Active("LeaderCanvas"));
	}

	[Fact]
	public void AiSteersTowardsCone()
	{
		City();
		CarControl car = Get<CarControl>("AI_Car");
		// Before any steering the AI drives at full right lock with motor 0.6 in first gear. Once
		// it points straight at the cone, it centres the wheel and goes to full throttle.
		Assert.Equal((1f, 0.6f, 1, 0f), (car.steerInput, car.motorInput, car.gearInput, car.brakeInput));
		car.transform.rotation = Quaternion.LookRotation(Get<Transform>("cone").position - car.transform.position);
		Run("wait 1");
		Assert.Equal((0f, 1f), (car.steerInput, car.motorInput));
	}

	[Fact]
	public void SmokeIsRemovedAfterItsTime()
	{
		City();
		Assert.True(Exists("Smoke"));
		// The smoke is removed within 3 s of entering the city.
		Run("wait 3");
		Assert.False(Exists("Smoke"));
	}

	[Fact]
	public void ChosenCarOutlivesLoads()
	{
		Garage();
		// The car chosen in the garage and its Skidmarks clone are still present after the load
		// into ChooseTracks.
		Run("second_GUI.rightArrow", "second_GUI.main_btn", "doors_controller.garage_next", "wait 1.6");
		Assert.Equal("ChooseTracks", Engine.Scene);
		Assert.True(Exists("lexus(Clone)"));
		Assert.True(Exists("Skidmarks(Clone)"));
	}

	[Fact]
	public void LeaderboardDrawsRows()
	{
		City();
		trygui board = Get<trygui>("Leaderboard");
		Assert.Equal(new[] { "LEADERBOARD", "Rank", "Name", "Score", "1", "jordan", "100" }, Engine.Drawn(board).Take(7));
		// 19 texts are one title, three headers and three per row, so 19 = 1 + 3 + 3 × 5, which is
		// five rows.
		Assert.Equal(19, Engine.Drawn(board).Count);
		// OnGUI must have set the global GUI skin to the board's own skin.
		Assert.Same(board.Myskin, GUI.skin);
	}
}
