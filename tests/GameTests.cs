using System;
using System.IO;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test per game feature, each on a fresh scene built the way a level would hold the scripts.</summary>
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so this reset runs before each one.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 800;
		// LoadLevel empties EngineHost.objects, so no object or script from an earlier test gets
		// frames or triggers.
		Application.LoadLevel("Test");
	}

	static GameObject Make(string name, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o;
	}

	/// <summary>
	/// Every frame gets the same seconds, scaled by Time.timeScale; with a scale of 0 the frames
	/// still call Start and Update, but with no time passing.
	/// </summary>
	static void Frames(int count, float seconds)
	{
		for (int i = 0; i < count; i++)
			EngineHost.Frame(seconds);
	}

	/// <summary>The player's car as the race scenes hold it, with the track's Direction object.</summary>
	static GameObject Car()
	{
		Make("Direction", "Direction");
		GameObject car = Make("Player", "Player");
		car.AddComponent<AudioSource>();
		car.AddComponent<CarAIScript>();
		car.AddComponent<CarAIForChallenge>();
		car.AddComponent<CarAIForTime>();
		return car;
	}

	/// <summary>A GameMaster holding both time managers, and the HUD's three labels.</summary>
	static UILabel[] Hud(out TimeManagerForDesert desert, out TimeManagerForChallenge challenge)
	{
		// Both managers sit on one GameMaster, so a HUD test can switch modes by changing
		// ModeSelect alone.
		GameObject master = Make("GameMaster");
		desert = master.AddComponent<TimeManagerForDesert>();
		challenge = master.AddComponent<TimeManagerForChallenge>();
		return new[] { Make("Time").AddComponent<UILabel>(), Make("Drift").AddComponent<UILabel>(), Make("Laps").AddComponent<UILabel>() };
	}

	[Fact]
	public void AwakingSeedsCarStatsOnlyOnTheFirstLaunch()
	{
		// Set beforehand so the test can see Awaking reset it to 0.
		PlayerPrefs.SetInt("IndexOfCar", 3);
		Make("Awaking").AddComponent<Awaking>();
		foreach (string car in new[] { "Spear", "Force", "Boca", "Eclipse", "Tsunami" })
			foreach (string stat in new[] { "Suspension", "Brakes", "Handling", "Turbo", "RideHeight", "AntiRollBar" })
				Assert.Equal(40, PlayerPrefs.GetInt(car + stat));
		Assert.Equal(60, PlayerPrefs.GetInt("PowerOfSpear"));
		Assert.Equal(110, PlayerPrefs.GetInt("HandlingOfTsunami"));
		Assert.Equal(0, PlayerPrefs.GetInt("IndexOfCar"));
		Assert.Equal(1, PlayerPrefs.GetInt("Once"));

		// Once is now 1, so a second Awaking must leave this edited stat alone instead of seeding
		// it again.
		PlayerPrefs.SetInt("SpearTurbo", 55);
		Make("Awaking").AddComponent<Awaking>();
		Assert.Equal(55, PlayerPrefs.GetInt("SpearTurbo"));
	}

	[Fact]
	public void SkiddingWheelAddsDriftToTheTimeManagerOfTheMode()
	{
		GameObject master = Make("GameMaster");
		TimeManagerForDesert desert = master.AddComponent<TimeManagerForDesert>();
		TimeManagerForChallenge challenge = master.AddComponent<TimeManagerForChallenge>();
		WheelCollider wheel = Make("Wheel").AddComponent<WheelCollider>();
		wheel.gameObject.AddComponent<CalculateDrift>();

		PlayerPrefs.SetInt("ModeSelect", 2);
		wheel.groundHit.sidewaysSlip = -1.5f;
		// One second of skidding adds 0.5 to the drift, whether it comes as two 0.5 s frames here
		// or four 0.25 s frames below; the slip's negative sign does not stop it counting.
		Frames(2, 0.5f);
		Assert.Equal(0.5f, desert.drift);
		// Switching ModeSelect between frames sends new drift to the other manager only; the
		// desert total stays at 0.5.
		PlayerPrefs.SetInt("ModeSelect", 1);
		Frames(4, 0.25f);
		Assert.Equal(0.5f, challenge.drift);

		wheel.groundHit.sidewaysSlip = 1.4f;
		// A slip of 1.4 adds nothing to either manager.
		Frames(1, 0.1f);
		Assert.Equal(0.5f, desert.drift);
		Assert.Equal(0.5f, challenge.drift);
	}

	[Fact]
	public void ChallengeLapsCountAfterThirtySecondsAndCompleteOnlyWithTimeLeft()
	{
		PlayerPrefs.SetInt("ModeSelect", 2);
		GameObject desertCar = Car();
		// One frame is enough for Start to run and to enable or disable the AI scripts for the
		// mode.
		Frames(1, 0.1f);
		Assert.True(desertCar.GetComponent<CarAIForTime>().enabled);
		Assert.False(desertCar.GetComponent<CarAIForChallenge>().enabled);

		Application.LoadLevel("1-SnowChallenge");
		PlayerPrefs.SetInt("ModeSelect", 1);
		PlayerPrefs.SetInt("LapsForChallenge", 1);
		TimeManagerForChallenge manager = Make("GameMaster").AddComponent<TimeManagerForChallenge>();
		manager.totalTime = 100;
		GameObject car = Car();
		BoxCollider checkPoint = Make("CheckPoint", "CheckPointForChallenge").AddComponent<BoxCollider>();
		// After 29 one-second frames, two passes count for nothing, and a repeated pass adds
		// nothing either.
		Frames(29, 1f);
		EngineHost.Trigger(car, checkPoint);
		EngineHost.Trigger(car, checkPoint);
		Assert.Equal(0f, manager.currentLaps);

		Frames(2, 1f);
		// At 31 seconds a pass counts as half a lap, so the second pass brings LapsForChallenge
		// (1) within reach.
		EngineHost.Trigger(car, checkPoint);
		Assert.Equal(0.5f, manager.currentLaps);
		// With no time left, reaching the lap target does not complete the challenge; the next
		// pass, with 5 seconds left, does.
		manager.totalTime = 0;
		EngineHost.Trigger(car, checkPoint);
		Assert.Equal(1f, manager.currentLaps);
		Assert.False(manager.isChallengeCompleted);
		manager.totalTime = 5;
		EngineHost.Trigger(car, checkPoint);
		Assert.True(manager.isChallengeCompleted);
	}

	[Fact]
	public void DesertCheckPointGrantsTimeOnlyOnce()
	{
		PlayerPrefs.SetInt("ModeSelect", 2);
		TimeManagerForDesert manager = Make("GameMaster").AddComponent<TimeManagerForDesert>();
		GameObject car = Car();
		GameObject checkPoint = Make("CheckPoint", "CheckPoint");
		CheckPointScript script = checkPoint.AddComponent<CheckPointScript>();
		BoxCollider box = checkPoint.AddComponent<BoxCollider>();

		// No frame runs, so totalTime starts at 0 and is never counted down, and 25 is exactly the
		// grant. The grant disables the box, so EngineHost.Trigger drops the second pass before
		// any script sees it.
		EngineHost.Trigger(car, box);
		EngineHost.Trigger(car, box);
		Assert.Equal(25f, manager.totalTime);
		Assert.Equal(25f, manager.totalTimeYouDrived);
		Assert.True(script.isTimerStart);
		Assert.False(box.enabled);
	}

	/// <summary>A fresh scene holding a level-0 car with the given heading.</summary>
	static CarControlScript Level0Car(float heading)
	{
		// The reload clears the scene, so each car in the test below drives alone with only its
		// own walls.
		Application.LoadLevel("Test");
		GameObject ai = Make("AICar");
		// A heading of 0 faces +z and 90 faces +x, following Transform.forward.
		ai.transform.eulerAngles = new Vector3(0, heading, 0);
		ai.AddComponent<CarAILevel0>();
		return ai.AddComponent<CarControlScript>();
	}

	static BoxCollider Wall(float x, float z)
	{
		// Raycast treats this as a unit box centred at (x, 0, z).
		GameObject wall = Make("Wall", "Level0Cols");
		wall.transform.position = new Vector3(x, 0, z);
		return wall.AddComponent<BoxCollider>();
	}

	[Fact]
	public void Level0AutopilotSteersByItsTimersAndBacksOffWallsAhead()
	{
		CarControlScript control = Level0Car(0);
		float[] steer = new float[11];
		for (int second = 0; second < steer.Length; second++)
		{
			EngineHost.Frame(1f);
			steer[second] = control.steer;
		}
		// With one-second frames, steering goes to -0.5 after the sixth frame, back to 0, then to
		// 0.5 from the tenth frame on.
		Assert.Equal(new[] { 0f, 0f, 0f, 0f, 0f, -0.5f, 0f, 0f, 0f, 0.5f, 0.5f }, steer);

		control = Level0Car(0);
		BoxCollider wall = Wall(0, 20);
		// The wall 20 units along +z lies straight ahead, so the car backs off at once.
		EngineHost.Frame(0.1f);
		Assert.Equal(-1f, control.accel);
		wall.enabled = false;
		// With the wall gone, the reverse still holds for 0.9 s and has ended by 1.2 s.
		Frames(8, 0.1f);
		Assert.Equal(-1f, control.accel);
		Frames(3, 0.1f);
		Assert.Equal(1f, control.accel);

		control = Level0Car(90);
		Wall(0, 20);
		EngineHost.Frame(0.1f);
		// Facing +x, the wall on the z axis is not ahead and accel stays 0; a wall 20 units along
		// +x makes it reverse.
		Assert.Equal(0f, control.accel);
		Wall(20, 0);
		EngineHost.Frame(0.1f);
		Assert.Equal(-1f, control.accel);
	}

	[Fact]
	public void WrongWayIsFlaggedAndDrawnScaledToTheScreen()
	{
		GameObject car = Car();
		CarAIScript ai = car.GetComponent<CarAIScript>();
		GameObject.Find("Direction").transform.eulerAngles = new Vector3(0, 10, 0);
		// The car's heading is 180 degrees from the track's Direction.
		car.transform.eulerAngles = new Vector3(0, 190, 0);
		Screen.width = 2560;
		// The expected rectangle is printed after GUI.matrix's scale and translation, at twice the
		// stub's default screen size.
		Screen.height = 1600;
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		EngineHost.Frame(0.1f);
		// Restores the console before asserting, so a failure does not leave later output
		// captured.
		Console.SetOut(console);
		Assert.True(ai.isWrongWay);
		Assert.Contains("DrawTexture WrongWay at 1180, 400, 200, 200", printed.ToString());

		car.transform.eulerAngles = new Vector3(0, 20, 0);
		EngineHost.Frame(0.1f);
		Assert.False(ai.isWrongWay);
		GameObject.Find("Direction").transform.eulerAngles = new Vector3(0, 355, 0);
		// 355 and 5 are 10 degrees apart across 0, so this checks that the heading wraps around
		// rather than being seen as 350 apart.
		car.transform.eulerAngles = new Vector3(0, 5, 0);
		EngineHost.Frame(0.1f);
		Assert.False(ai.isWrongWay);
	}

	[Fact]
	public void PauseMenuStopsTheChallengeAndLoadsLevels()
	{
		Application.LoadLevel("1-SnowChallenge");
		TimeManagerForChallenge manager = Make("GameMaster").AddComponent<TimeManagerForChallenge>();
		manager.totalTime = 10;
		AudioSource audio = Car().GetComponent<AudioSource>();
		PauseScript menu = Make("PauseMenu").AddComponent<PauseScript>();
		HZInterstitialAd.fetch();
		// Heyzap counts are static and are not reset, so the test compares with the count it
		// finds.
		int shown = HZInterstitialAd.timesShown;

		menu.pause();
		// The pause sets timeScale to 0, so this one-second frame passes no time and totalTime
		// stays at 10.
		EngineHost.Frame(1f);
		Assert.Equal(shown + 1, HZInterstitialAd.timesShown);
		Assert.True(manager.isPause);
		Assert.False(audio.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(10f, manager.totalTime);

		menu.resume();
		// After resume, the same one-second frame takes totalTime from 10 to 9.
		EngineHost.Frame(1f);
		Assert.False(manager.isPause);
		Assert.True(audio.enabled);
		Assert.Equal(9f, manager.totalTime);

		menu.pause();
		// Restart from the paused state must set timeScale back to 1. Its reload empties the
		// scene, which is why GameMaster is gone.
		menu.restart();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("1-SnowChallenge", Application.loadedLevelName);
		Assert.Null(GameObject.Find("GameMaster"));
		menu.menu();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseMenuStopsTheDesertRace()
	{
		TimeManagerForDesert manager = Make("GameMaster").AddComponent<TimeManagerForDesert>();
		AudioSource audio = Make("Player", "Player").AddComponent<AudioSource>();
		PauseScriptTime menu = Make("PauseMenu").AddComponent<PauseScriptTime>();

		// No frame runs here: pause and resume take effect as soon as they are called.
		menu.pause();
		Assert.True(manager.isPause);
		Assert.False(audio.enabled);
		Assert.Equal(0f, Time.timeScale);
		menu.resume();
		Assert.False(manager.isPause);
		Assert.True(audio.enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void CameraTurnsTwentyFiveDegreesASecond()
	{
		GameObject camera = Make("Camera");
		camera.AddComponent<RotateAroundCar>();
		Frames(10, 0.1f);
		// Ten 0.1 s frames make one second. The precision of 3 allows for float error in the
		// summed angles.
		Assert.Equal(25f, camera.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TrackMenuWrapsItsChoiceSlidesPanelsAndLoadsTracks()
	{
		ServivalOfDrifterScript script = Make("TrackMenu").AddComponent<ServivalOfDrifterScript>();
		TweenPosition[] panels = new TweenPosition[3];
		for (int i = 0; i < panels.Length; i++)
		{
			panels[i] = Make("Panel" + i).AddComponent<TweenPosition>();
			panels[i].from = new Vector3(-1000, 0, 0);
		}
		script.desert = panels[0].gameObject;
		script.forest = panels[1].gameObject;
		script.snow = panels[2].gameObject;
		// The first frame runs Start, which registers with Heyzap and fetches all three ad kinds.
		EngineHost.Frame(0.1f);
		Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.publisherId);
		Assert.True(HZInterstitialAd.isAvailable() && HZIncentivizedAd.isAvailable() && HZVideoAd.isAvailable());

		string[] tracks = { "DesertTrack", "ForestTrack", "SnowTrack" };
		// The choice starts at 1. reverse wraps it from 1 to 3, forward wraps it from 3 to 1, and
		// the next forward gives 2.
		int[] choices = { 1, 3, 1, 2 };
		for (int step = 0; step < choices.Length; step++)
		{
			if (step == 1)
				script.reverse();
			else if (step > 1)
				script.forward();
			Assert.Equal(choices[step], PlayerPrefs.GetInt("ServivalOfDrifter"));
			for (int i = 0; i < panels.Length; i++)
				Assert.Equal(i == choices[step] - 1 ? 0f : -1000f, panels[i].transform.position.x);
			// Next and Back are called directly, so the scene being cleared by each level load
			// does not stop the script.
			script.Next();
			Assert.Equal(tracks[choices[step] - 1], Application.loadedLevelName);
		}
		script.Back();
		Assert.Equal("LevelManagement", Application.loadedLevelName);
	}

	[Fact]
	public void ChallengeHudShowsTheModesTimeDriftAndLaps()
	{
		Application.LoadLevel("1-SnowChallenge");
		PlayerPrefs.SetInt("LapsForChallenge", 3);
		UILabel[] labels = Hud(out TimeManagerForDesert desert, out TimeManagerForChallenge challenge);
		TimeShowForChallenge show = Make("HUD").AddComponent<TimeShowForChallenge>();
		show.timeWindow = labels[0].gameObject;
		show.driftWindow = labels[1].gameObject;
		show.lapsWindow = labels[2].gameObject;

		PlayerPrefs.SetInt("ModeSelect", 2);
		desert.totalTime = 12.5f;
		desert.drift = 7.4f;
		EngineHost.Frame(0);
		// ModeSelect 2 shows the desert manager's numbers and leaves the laps label unset. 12.5
		// shows as 12 and 7.4 as 7.
		Assert.Equal(new[] { "Time: \n12", "Drift: \n7", null }, Array.ConvertAll(labels, l => l.text));

		PlayerPrefs.SetInt("ModeSelect", 1);
		challenge.totalTime = 40.4f;
		challenge.drift = 3;
		challenge.currentLaps = 1.5f;
		EngineHost.Frame(0);
		// Laps are shown against LapsForChallenge: 1.5 of 3.
		Assert.Equal(new[] { "Time: \n40", "Drift: \n3", "Laps: \n1.5/3" }, Array.ConvertAll(labels, l => l.text));

		// Outside the challenge level the laps label is no longer updated and keeps 1.5/3 although
		// currentLaps is 2.
		Application.loadedLevelName = "Garage";
		challenge.currentLaps = 2;
		EngineHost.Frame(0);
		Assert.Equal("Laps: \n1.5/3", labels[2].text);
	}

	[Fact]
	public void DesertHudShowsTheModesTimeAndDrift()
	{
		Application.LoadLevel("2-DesertChallenge");
		UILabel[] labels = Hud(out TimeManagerForDesert desert, out TimeManagerForChallenge challenge);
		TimeShowForDesert show = Make("HUD").AddComponent<TimeShowForDesert>();
		show.timeWindow = labels[0].gameObject;
		show.driftWindow = labels[1].gameObject;

		PlayerPrefs.SetInt("ModeSelect", 2);
		desert.totalTime = 24.5f;
		desert.drift = 2;
		// A zero-second frame runs Update and OnGUI without counting any time down.
		EngineHost.Frame(0);
		Assert.Equal(new[] { "Time: \n24", "Drift: \n2", null }, Array.ConvertAll(labels, l => l.text));

		PlayerPrefs.SetInt("ModeSelect", 1);
		challenge.totalTime = 31;
		challenge.drift = 9.6f;
		EngineHost.Frame(0);
		// The expected text rounds 9.6 up to 10 but 24.5 down to 24, halves going to the even
		// number; this HUD never sets the laps label.
		Assert.Equal(new[] { "Time: \n31", "Drift: \n10", null }, Array.ConvertAll(labels, l => l.text));
	}

	[Fact]
	public void AdmobLoadsShowsAndHidesItsAds()
	{
		AdmobAdds ads = Make("Ads").AddComponent<AdmobAdds>();
		ads.BannerID = "banner";
		ads.InterstitialID = "interstitial";
		EngineHost.Frame(0.1f);
		// The ads are held in private static fields, which the test reads by reflection.
		BindingFlags staticField = BindingFlags.NonPublic | BindingFlags.Static;
		BannerView banner = (BannerView)typeof(AdmobAdds).GetField("bannerView", staticField).GetValue(null);
		InterstitialAd interstitial = (InterstitialAd)typeof(AdmobAdds).GetField("interstitial", staticField).GetValue(null);
		Assert.Equal("banner", banner.adUnitId);
		Assert.True(banner.isLoaded);
		Assert.False(banner.isShowing);
		Assert.True(interstitial.IsLoaded());
		Assert.Equal(0, interstitial.timesShown);

		ads.MainMenu_Banner = true;
		ads.GameOver_Interstitial = true;
		EngineHost.Frame(0.1f);
		Assert.True(banner.isShowing);
		Assert.Equal(1, interstitial.timesShown);
		interstitial.LoadAd(new AdRequest.Builder().Build());
		// A reloaded ad with the flag still set is not shown again in the next frame.
		EngineHost.Frame(0.1f);
		Assert.Equal(1, interstitial.timesShown);

		AdmobAdds.Hide_Banner();
		AdmobAdds.Hide_Interstitial();
		Assert.False(banner.isShowing);
		Assert.True(interstitial.isDestroyed);
	}

	[Fact]
	public void TimeManagersCountDownUnlessTimeStandsStill()
	{
		GameObject master = Make("GameMaster");
		TimeManagerForChallenge challenge = master.AddComponent<TimeManagerForChallenge>();
		TimeManagerForDesert desert = master.AddComponent<TimeManagerForDesert>();
		challenge.totalTime = 10;
		desert.totalTime = 20;
		Frames(10, 0.1f);
		// One second passes over ten frames; timeScale 0 below makes deltaTime 0, so neither
		// countdown moves.
		Assert.Equal(9f, challenge.totalTime, 3);
		Assert.Equal(19f, desert.totalTime, 3);

		Time.timeScale = 0;
		Frames(10, 0.1f);
		Assert.Equal(9f, challenge.totalTime, 3);
		Assert.Equal(19f, desert.totalTime, 3);
	}
}
