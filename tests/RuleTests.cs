/*
 * Tests drive the game's scripts by named calls and timed waits, then check PlayerPrefs keys, UI
 * texts and object states. Each test first loads a scene helper (Garage, Tracks or City), then
 * steps through calls with Run or Repeat. PlayerPrefs is the state that the scripts share, so
 * tests write keys straight into it to force a branch. The ad result and offline flag are set on
 * Advertisement before any call that shows a video.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void ChoosersClampAtBothEnds()
	{
		Garage();
		// Pressing left on the first car stays on hummer, and 15 right presses stop on Shas, so
		// the car chooser clamps at both ends.
		Run("second_GUI.leftArrow");
		Assert.Equal("hummer", Pref("selected_car"));
		Repeat("second_GUI.rightArrow", 15);
		Assert.Equal("Shas", Pref("selected_car"));
		Run("second_GUI.chng_leftArrow");
		Assert.Equal("0", Text("text"));
		Repeat("second_GUI.chng_rightArrow", 5);
		Assert.Equal("drift_track", Pref("challenge_mode"));
		Repeat("second_GUI.rightArrow_levels", 3);
		Assert.Equal("six", Pref("selected_terrain"));
		Repeat("second_GUI.leftArrow_levels", 3);
		// Going three left from six gives five on Easy, and one RightArrow_tracks gives six on
		// Hard, so the terrain and Level prefs move together.
		Assert.Equal(("five", "Easy"), (Pref("selected_terrain"), Pref("Level")));
		Run("second_GUI.RightArrow_tracks");
		Assert.Equal(("six", "Hard"), (Pref("selected_terrain"), Pref("Level")));
		Repeat("second_GUI.chng_leftArrow", 3);
		Repeat("second_GUI.rightArrow_levels", 4);
		// After three left presses on the challenge chooser, the AI count tops out at 2 after four
		// presses and bottoms out at 0.
		Assert.Equal(2, Int("ai_car"));
		Repeat("second_GUI.leftArrow_levels", 4);
		Assert.Equal(0, Int("ai_car"));
	}

	[Fact]
	public void TrackChoosersClampAndFollowMode()
	{
		Tracks();
		Run("terreain_script.leftArrow");
		Assert.Equal("one", Pref("selected_terrain"));
		Repeat("terreain_script.rightArrow", 5);
		// Five right presses stop at four, and four AI presses stop at 3 here, while the garage
		// stopped at 2.
		Assert.Equal("four", Pref("selected_terrain"));
		Repeat("AI_cars.rightArrow", 4);
		Assert.Equal(3, Int("ai_car"));
		Repeat("AI_cars.leftArrow", 4);
		Assert.Equal("1", Text("text"));
		// In these two modes the AI arrows change the Level pref or text rather than the AI count.
		PlayerPrefs.SetString("challenge_mode", "hit_cones_alone");
		Run("AI_cars.rightArrow");
		Assert.Equal("Hard", Pref("Level"));
		PlayerPrefs.SetString("challenge_mode", "drift_track");
		Run("AI_cars.leftArrow");
		Assert.Equal("Hard", Text("text"));
		Run("AI_cars.LeftArrow_tracks");
		Assert.Equal("Easy", Pref("Level"));
	}

	[Fact]
	public void LockedUnlockedAndUnaffordableCars()
	{
		Garage();
		Run("second_GUI.rightArrow");
		// The second car has no lock or price, while the tenth car, mustang, shows a price.
		Assert.False(Active("lockk"));
		Assert.False(Active("Price_Image"));
		Repeat("second_GUI.rightArrow", 9);
		Assert.Equal("mustang", Pref("selected_car"));
		Assert.True(Active("Price_Image"));
		// With 2000 coins mustang can't be bought, so not_enough shows instead of the buy prompt
		// and no car is spawned.
		Run("second_GUI.main_btn");
		Assert.True(Active("not_enough"));
		Assert.False(Active("BuyConfirm"));
		Assert.False(Active("lockk"));
		Run("second_GUI.Ok");
		Assert.False(Active("not_enough"));
		Assert.True(Active("lockk"));
		Assert.False(Exists("mustang(Clone)"));
		// Answering No on chevorlet's prompt leaves the coins at 2000 and the car Locked.
		Run("second_GUI.leftArrow", "second_GUI.main_btn", "second_GUI.No");
		Assert.False(Active("BuyConfirm"));
		Assert.True(Active("lockk"));
		Assert.Equal(2000, Int("TotalCoins"));
		Assert.Equal("Locked", Pref("chevorlet"));
	}

	[Fact]
	public void LaterLoadKeepsCoinsButResetsMode()
	{
		Garage();
		Run("second_GUI.chng_rightArrow", "second_GUI.rightArrow", "second_GUI.main_btn");
		// Coins changed after choosing survive a trip through the menu, but the mode pref goes
		// back to free_mode.
		PlayerPrefs.SetInt("TotalCoins", 700);
		Run("key Escape", "wait 0.1", "start_gui.play", "wait 1.6");
		Assert.Equal("Garage_Scene", Engine.Scene);
		Assert.Equal(700, Int("TotalCoins"));
		Assert.Equal("700", Text("coins"));
		Assert.Equal("free_mode", Pref("challenge_mode"));
		Assert.Equal("lexus", Pref("oldcar"));
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void OnlyFinishedVideoPays(ShowResult result)
	{
		Garage();
		// Skipped and Failed results both leave the coins at 2000, in the pref and in the label.
		Advertisement.result = result;
		Run("second_GUI.Watch_Video");
		Assert.Equal(2000, Int("TotalCoins"));
		Assert.Equal("2000", Text("coins"));
	}

	[Fact]
	public void AnyAdResultLoadsCity()
	{
		Tracks();
		Advertisement.result = ShowResult.Skipped;
		Run("doors_controller.choose_next", "wait 1.6");
		Assert.Equal("TheCity", Engine.Scene);
		// The second run restarts the host and goes offline, so it needs the longer 6.6-second
		// wait before TheCity loads.
		Host.Start();
		Tracks();
		Advertisement.offline = true;
		Run("doors_controller.choose_next", "wait 6.6");
		Assert.Equal("TheCity", Engine.Scene);
	}

	[Fact]
	public void DriftModeGoesStraightToInput()
	{
		Garage();
		// Three right presses reach drift mode, where challenge_btn opens input options directly,
		// and the back buttons step through tracks and then chngObj.
		Repeat("second_GUI.chng_rightArrow", 3);
		Run("second_GUI.challenge_btn");
		Assert.True(Active("inputOption"));
		Assert.False(Active("tracksObj"));
		Assert.Equal(1, Int("sound"));
		Run("second_GUI.back_input");
		Assert.True(Active("tracksObj"));
		Run("second_GUI.back_tracks");
		Assert.True(Active("chngObj"));
		Assert.False(Active("inputOption"));
	}

	static bool Stuck => Get<Our_AI>("AI_Car").stuck;

	[Fact]
	public void AiStuckAfterTwoSecondsClearsAfterFive()
	{
		City();
		// Touching Plane001 isn't stuck at 1.9 s but is by 3.1 s, with gearInput at -1, and it has
		// cleared by 6.1 s.
		Run("touch AI_Car Plane001", "wait 1.9");
		Assert.False(Stuck);
		Run("wait 1.2");
		Assert.True(Stuck);
		Assert.Equal(-1, Get<CarControl>("AI_Car").gearInput);
		Run("wait 3");
		Assert.False(Stuck);
	}

	[Fact]
	public void LeavingContactClearsStuck()
	{
		City();
		// After leaving Palm at 3.1 s the car is still stuck at 5.0 s but cleared by 5.2 s, while
		// touching and leaving cone clears it at once.
		Run("touch AI_Car Palm", "wait 3.1", "untouch AI_Car Palm", "wait 1.9");
		Assert.True(Stuck);
		Run("wait 0.2");
		Assert.False(Stuck);
		Run("touch AI_Car Dock", "wait 3.1");
		Assert.True(Stuck);
		Run("touch AI_Car cone", "untouch AI_Car cone");
		Assert.False(Stuck);
	}

	[Fact]
	public void UpturnedAiCarIsRighted()
	{
		City();
		Transform car = Get<Transform>("AI_Car");
		// A 180-degree roll is righted within one step to yaw 30, height 1.6 and zero velocity,
		// but a 10-degree roll is left as it is.
		car.rotation = Quaternion.Euler(0, 30, 180);
		car.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
		Run("wait 0.02");
		Assert.Equal(new Vector3(0, 30, 0).ToString(), car.localEulerAngles.ToString());
		Assert.Equal(1.6f, car.position.y, 3);
		Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
		car.rotation = Quaternion.Euler(0, 30, 10);
		Run("wait 0.02");
		Assert.Equal(10f, car.localEulerAngles.z, 3);
		Assert.Equal(1.6f, car.position.y, 3);
	}

	[Fact]
	public void FollowCameraPresetsAndRespawn()
	{
		City();
		CamSmoothFollow follow = Get<CamSmoothFollow>("Main Camera");
		// Camera 1 targets the car clone, while smooth mode maps points 1, 3, 4 and 5 to W, S, T
		// and B and resets camera to 0.
		PlayerPrefs.SetInt("camera", 1);
		Run("wait 0.02");
		Assert.Equal("hummer(Clone)", follow.target.name);
		PlayerPrefs.SetInt("camSmoth", 1);
		Run("wait 0.02");
		Assert.Equal(("W", 0), (follow.target.name, Int("camera")));
		foreach ((int point, string name) in new[] { (3, "S"), (4, "T"), (5, "B") }) {
			PlayerPrefs.SetInt("camera", point);
			Run("wait 0.02");
			Assert.Equal((name, 0), (follow.target.name, Int("camera")));
		}
		// Camera 2 with freeze set targets camera_pnt with a smoothTime of 20.
		PlayerPrefs.SetInt("camera", 2);
		PlayerPrefs.SetInt("camSmoth", 0);
		PlayerPrefs.SetString("freeze", "yes");
		Run("wait 0.02");
		Assert.Equal("camera_pnt", follow.target.name);
		Assert.Equal(20f, follow.smoothTime, 3);
		PlayerPrefs.SetInt("camera", 1);
		// Once the old targets are destroyed, a fresh hummer instance is picked up as the target a
		// frame later.
		Object.Destroy(GameObject.Find("camera_pnt"));
		Object.Destroy(GameObject.Find("hummer(Clone)"));
		Run("wait 0.02");
		GameObject respawned = Object.Instantiate(Engine.Prefab("hummer"));
		Run("wait 0.02");
		Assert.Same(respawned.transform, follow.target);
	}

	[Fact]
	public void LoadElevenTurnsFollowOffOnce()
	{
		City();
		// Load 11 disables follow and resets load to 0, and setting camera 1 later enables follow
		// again.
		PlayerPrefs.SetInt("load", 11);
		Run("wait 0.02");
		Assert.False(Get<CamSmoothFollow>("Main Camera").enabled);
		Assert.Equal(0, Int("load"));
		PlayerPrefs.SetInt("camera", 1);
		Run("wait 0.02");
		Assert.True(Get<CamSmoothFollow>("Main Camera").enabled);
	}

	[Fact]
	public void PresetCycleComesBackToStart()
	{
		City();
		CamSmoothFollow follow = Get<CamSmoothFollow>("Main Camera");
		// The first press isn't checked, then four presses give these distance and height pairs,
		// and the fifth disables follow.
		var expected = new[] { (4f, 1.5f), (18f, 25f), (18f, 10f), (3f, 1f) };
		Run("playScene_gui.cameraSwitcher");
		foreach (var preset in expected) {
			Run("playScene_gui.cameraSwitcher");
			Assert.Equal(preset, (follow.distance, follow.height));
			Assert.True(follow.enabled);
		}
		Run("playScene_gui.cameraSwitcher");
		Assert.False(follow.enabled);
	}

	[Fact]
	public void LookAtTurnsAtOnceWhenNotSmooth()
	{
		City();
		CamSmoothLookAt look = Get<CamSmoothLookAt>("LookCamera");
		// With smoothing off, one frame turns the camera fully onto cone, about 15.95 degrees of
		// pitch.
		look.smooth = false;
		look.target = Get<Transform>("cone");
		Run("wait 0.02");
		Assert.Equal(15.95f, look.transform.rotation.eulerAngles.x, 1);
	}

	[Fact]
	public void DestroyAfterZeroGoesOnFirstUpdate()
	{
		// With its delay left at the default, the component removes its object on the first frame.
		new GameObject("spark").AddComponent<Destroy>();
		Assert.True(Exists("spark"));
		Run("wait 0.02");
		Assert.False(Exists("spark"));
	}
}
