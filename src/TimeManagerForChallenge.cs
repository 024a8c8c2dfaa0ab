using UnityEngine;

public class TimeManagerForChallenge : MonoBehaviour {
	public float totalTime;
	public float drift;
	public float currentLaps;
	public int laps;
	public bool isChallengeCompleted;
	public bool isPause;

	// Use this for initialization
	void Start () {
		// The same key CarAIForChallenge compares currentLaps with.
		laps = PlayerPrefs.GetInt ("LapsForChallenge");
	}
	
	// Update is called once per frame
	void Update () {
		// totalTime is the time left; it stands still while Time.timeScale is 0.
		totalTime -= Time.deltaTime;
	}
}
