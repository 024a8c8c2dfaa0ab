using UnityEngine;

public class CarControlScript : MonoBehaviour {
	// Steering from -1 (left) to 1 (right) and throttle from -1 (reverse) to 1, set by the driver or an autopilot.
	public float steer;
	public float accel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
