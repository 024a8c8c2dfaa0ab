// The start: does the engine's part for one race scene built from the game's own scripts, runs about
// 40 seconds of frames and prints what the scripts show.
// Usage: dotnet run --project example -- 1   (snow challenge)   or   -- 2   (timed desert track)
using UnityEngine;

static class Program
{
	static GameObject Make(string name, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o;
	}

	static void Main(string[] args)
	{
		int mode = args.Length > 0 ? int.Parse(args[0]) : 1;
		Application.LoadLevel(mode == 1 ? "1-SnowChallenge" : "DesertTrack");
		Make("Awaking").AddComponent<Awaking>();
		PlayerPrefs.SetInt("ModeSelect", mode);

		GameObject gameMaster = Make("GameMaster"), hud = Make("HUD");
		UILabel[] labels = { Make("Time").AddComponent<UILabel>(), Make("Drift").AddComponent<UILabel>(), Make("Laps").AddComponent<UILabel>() };
		TimeManagerForChallenge challenge = null;
		System.Action pause, resume;
		if (mode == 1)
		{
			// As a challenge menu and the scene's GameMaster would set them: one lap within 60 seconds.
			PlayerPrefs.SetInt("LapsForChallenge", 1);
			challenge = gameMaster.AddComponent<TimeManagerForChallenge>();
			challenge.totalTime = 60;
			TimeShowForChallenge show = hud.AddComponent<TimeShowForChallenge>();
			show.timeWindow = labels[0].gameObject;
			show.driftWindow = labels[1].gameObject;
			show.lapsWindow = labels[2].gameObject;
			PauseScript menu = hud.AddComponent<PauseScript>();
			pause = menu.pause;
			resume = menu.resume;
		}
		else
		{
			gameMaster.AddComponent<TimeManagerForDesert>().totalTime = 45;
			TimeShowForDesert show = hud.AddComponent<TimeShowForDesert>();
			show.timeWindow = labels[0].gameObject;
			show.driftWindow = labels[1].gameObject;
			PauseScriptTime menu = hud.AddComponent<PauseScriptTime>();
			pause = menu.pause;
			resume = menu.resume;
		}
		Collider[] checkPoints = new Collider[2];
		for (int i = 0; i < checkPoints.Length; i++)
		{
			GameObject checkPoint = Make("CheckPoint" + i, mode == 1 ? "CheckPointForChallenge" : "CheckPoint");
			if (mode == 2)
				checkPoint.AddComponent<CheckPointScript>();
			checkPoints[i] = checkPoint.AddComponent<BoxCollider>();
		}

		GameObject car = Make("Player", "Player");
		car.AddComponent<AudioSource>();
		car.AddComponent<CarAIScript>();
		car.AddComponent<CarAIForChallenge>();
		car.AddComponent<CarAIForTime>();
		WheelCollider wheel = Make("RearWheel").AddComponent<WheelCollider>();
		wheel.gameObject.AddComponent<CalculateDrift>();
		Make("Direction", "Direction");

		// Ten frames a second; the wheel skids from 5 to 10 seconds, the game is paused from 20 to
		// 22, and the car passes the checkpoints at 34 and 38.
		for (int frame = 1; frame <= 400; frame++)
		{
			wheel.groundHit.sidewaysSlip = frame > 50 && frame <= 100 ? 2f : 0.2f;
			if (frame == 200) pause();
			if (frame == 220) resume();
			if (frame == 340 || frame == 380) EngineHost.Trigger(car, checkPoints[frame / 40 - 8]);
			EngineHost.Frame(0.1f);
			if (frame % 10 == 0)
			{
				string line = (frame / 10).ToString().PadLeft(2) + "s";
				foreach (UILabel label in labels)
					if (label.text != null) line += " | " + label.text.Replace("\n", "");
				System.Console.WriteLine(line);
			}
		}
		if (mode == 1)
			System.Console.WriteLine("Challenge completed: " + challenge.isChallengeCompleted);
	}
}
