/*
 * In time mode (ModeSelect 2), each "CheckPoint" trigger starts that checkpoint's timer. It then
 * turns off the checkpoint's BoxCollider so it counts once, and adds 25 seconds to the
 * GameMaster's remaining time and driven time.
 */
using UnityEngine;

public class CarAIForTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("ModeSelect") == 2) {
			gameObject.GetComponent<CarAIForTime> ().enabled = true;
		} else {
			gameObject.GetComponent<CarAIForTime> ().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "CheckPoint")
		{
			col.gameObject.GetComponent<CheckPointScript>().isTimerStart = true;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;

			GameObject.Find ("GameMaster").GetComponent<TimeManagerForDesert> ().totalTime+=25f;
			GameObject.Find ("GameMaster").GetComponent<TimeManagerForDesert> ().totalTimeYouDrived+=25f;
		}
	}

}
