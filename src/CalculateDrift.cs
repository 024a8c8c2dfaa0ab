using UnityEngine;

public class CalculateDrift : MonoBehaviour {
    public float currentFrictionValue;
    public float skidAt = 1.5f;
    float soundWait;
    int skidding;

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        WheelHit wheelHit;


		transform.GetComponent<WheelCollider>().GetGroundHit(out wheelHit);
		currentFrictionValue = Mathf.Abs(wheelHit.sidewaysSlip);
		// soundWait is set here but never counted down in this class, so this branch fires only
		// once.
		if (skidAt <= currentFrictionValue && soundWait <= 0) {
			soundWait = 1.0f;
		} 

		if (skidAt <= currentFrictionValue) {
            if(PlayerPrefs.GetInt("ModeSelect")==2){
                // Random.Range with int bounds excludes the maximum, so this always adds 0.5 per
                // second of skidding, whatever the frame rate.
                GameObject.Find("GameMaster").GetComponent<TimeManagerForDesert>().drift += Random.Range(1, 2) * 0.5f * Time.deltaTime;
            }
            else if (PlayerPrefs.GetInt("ModeSelect") == 1)
            {
                GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift += Random.Range(1, 2) * 0.5f * Time.deltaTime;
            }
			SkidMesh();
		} else {
            skidding=0;
		}



    }
    void SkidMesh()
    {
        if (skidding == 0)
        {
            skidding = 1;
        }  

    }
           
}
