/*
 * Scripted driving for a simple AI. Two 12-second countdowns steer left and right in fixed
 * windows, and a forward raycast switches the car to reversing for one second. Each frame it casts
 * the ray, ticks the timers, then writes steer or accel on CarControlScript.
 */
using UnityEngine;

public class CarAILevel0 : MonoBehaviour {
    public float leftInputTimer;
    public bool isleftTimer;
    public float rightInputTimer;
    public bool isRightTimer;
    public float backInputTimer;
    public bool isBackTimer;
    // Use this for initialization
    void Start () {
        leftInputTimer = 12;
        rightInputTimer = 12;
        backInputTimer = 1;
        isleftTimer = true;
        isRightTimer = false;

    }
	
	// Update is called once per frame
	void Update () {
        raycasting();
        leftInputTimer -= Time.deltaTime;


        // The timer wraps back to 12, so the left window recurs every 12 seconds.
        if (leftInputTimer <0){
            leftInputTimer = 12;
        }

        // Steers left while the timer is between 5 and 7, a 2-second window.
        if (leftInputTimer> 5 && leftInputTimer < 7){
            isleftTimer=true;
            isRightTimer = false;
        }
        else
        {
            isleftTimer = false;
        }


        rightInputTimer -= Time.deltaTime;

        if (rightInputTimer < 0)
        {
            rightInputTimer = 12;
        }

        // The right window is the last 3 seconds of each cycle. Both timers start at 12 and tick
        // together, so the right window begins 2 seconds after the left one ends.
        if (rightInputTimer > 0 && rightInputTimer < 3)
        {
            isRightTimer = true;
            isleftTimer = false;
        }
        else
        {
            isRightTimer = false;
        }



        // Left takes priority over right, and either takes priority over reversing. Reversing only
        // sets accel, so steer keeps its last value.
        if (isleftTimer)
        {
            this.GetComponent<CarControlScript>().steer = -0.5f;
        }
        else if(isRightTimer){
            this.GetComponent<CarControlScript>().steer = 0.5f;
        }
        else if(isBackTimer){
            this.GetComponent<CarControlScript>().accel = -1;
        }else{
            if(!(isleftTimer||isRightTimer||isBackTimer)){
                this.GetComponent<CarControlScript>().steer = 0;
            }

        }


        // After one second of reversing, accel goes back to 1 and the flag clears. A new raycast
        // hit can set the flag again on the next frame.
        if(isBackTimer){
            backInputTimer-=Time.deltaTime;

            if (backInputTimer < 0)
            {
                backInputTimer = 1;
               isBackTimer=false;
                this.GetComponent<CarControlScript>().accel = 1;
            }
        }
    }



    void raycasting()
    {
        RaycastHit hit;

        // Casts along the car's facing up to 25 units; a "Level0Cols" hit starts reversing.
        if (Physics.Raycast(transform.position, transform.forward, out hit, 25))
        {

            if (hit.collider.tag.Equals("Level0Cols"))
            {
                isBackTimer=true;
            }
        }
    }
}
