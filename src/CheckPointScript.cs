using UnityEngine;

public class CheckPointScript : MonoBehaviour {
	// Set once the car has passed this checkpoint and its time was granted.
	public bool isTimerStart;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
