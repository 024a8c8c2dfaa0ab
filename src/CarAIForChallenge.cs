/*
 * Counts laps in challenge mode from checkpoint triggers. Start keeps only one of this script and
 * CarAIForTime enabled, with ModeSelect 2 picking time mode. Triggers are ignored for the first 30
 * seconds. After that, each "CheckPointForChallenge" hit adds half a lap to the GameMaster's
 * TimeManagerForChallenge, unless CarAIScript reports the car is going the wrong way.
 */
using UnityEngine;


public class CarAIForChallenge : MonoBehaviour {
	public bool abForLaps;
	public float totalTime;
    // Use this for initialization
    void Start () {
		abForLaps = false;
		totalTime = 30;
        if (PlayerPrefs.GetInt("ModeSelect")==2){
            gameObject.GetComponent<CarAIForTime>().enabled=true;
            gameObject.GetComponent<CarAIForChallenge>().enabled=false;
        }
        else{
            gameObject.GetComponent<CarAIForTime>().enabled=false;
            gameObject.GetComponent<CarAIForChallenge>().enabled=true;
        }
	}
	
	// Update is called once per frame
	void Update () {
		// Once abForLaps is set it stays true, even though totalTime keeps falling below zero.
		totalTime -= Time.deltaTime;
		if (totalTime < 0) {
			abForLaps = true;
		}
	}

	void OnTriggerEnter(Collider col)
	{
        if (abForLaps && !gameObject.GetComponent<CarAIScript>().isWrongWay )
        {
            if (col.gameObject.tag == "CheckPointForChallenge")
            {
                 // There are two checkpoints per lap, so with LapsForChallenge at 3, the sixth hit
                 // reaches 3.0.
                 GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps += 0.5f;
                if (GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps == PlayerPrefs.GetInt("LapsForChallenge") || GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps>PlayerPrefs.GetInt("LapsForChallenge")){

                   // Completion also needs time left on the manager.
                   if (GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime > 0f && !gameObject.GetComponent<CarAIScript>().isWrongWay){
					                    GameObject.Find ("GameMaster").GetComponent<TimeManagerForChallenge> ().isChallengeCompleted = true;
				   }
                    else{
										Debug.Log ("failed");
                    }
                }
            }
        }
            
	}


}
