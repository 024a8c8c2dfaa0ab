using UnityEngine;

public class TimeManagerForDesert : MonoBehaviour {
	public float totalTime;
	public float totalTimeYouDrived;
	public float drift;
	public bool isPause;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// totalTime is the time left; checkpoints add to it and it stands still while paused.
		totalTime -= Time.deltaTime;
	}
}
