/*
 * Runs the same per-frame label update as the challenge display, but writes only the time and
 * drift labels, with no laps counter. ModeSelect 2 reads TimeManagerForDesert on GameMaster. Any
 * other value reads TimeManagerForChallenge, and only in five named scenes, leaving the labels
 * unchanged elsewhere.
 */
using UnityEngine;

public class TimeShowForDesert : MonoBehaviour
{	
	/// <summary>
	/// Both objects need a UILabel component, or setting its text throws a NullReferenceException.
	/// </summary>
	public GameObject timeWindow;
	public GameObject driftWindow;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	// A missing ModeSelect key reads as 0, which sends control to the challenge branch.
	if(PlayerPrefs.GetInt("ModeSelect") == 2)
	{
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForDesert>().totalTime).ToString();
		// Drift is rounded like time, and Mathf.Round sends halves to the even neighbour, so 2.5
		// shows 2 and 3.5 shows 4.
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForDesert>().drift).ToString();
	}
	else
	{
	// Scene names must match exactly, case included, and each branch below does the same work.
	if(Application.loadedLevelName == "1-SnowChallenge")
		{
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		}
	else if(Application.loadedLevelName == "2-DesertChallenge")
		{
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		}
	else if(Application.loadedLevelName == "3-ForestChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		}
	else if(Application.loadedLevelName == "4-DesertChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		}
	else if(Application.loadedLevelName == "5-SnowChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			// For a scene outside these five, Update writes nothing and the labels keep their last
			// text.
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		}
		}
	}
}
