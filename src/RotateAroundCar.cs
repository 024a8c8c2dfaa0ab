using UnityEngine;

public class RotateAroundCar : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
				// Turns 25 degrees per second about local up, whatever the frame rate.
				transform.Rotate (Vector3.up * Time.deltaTime * 25f);
		}
}
