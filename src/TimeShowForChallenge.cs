/*
 * Each frame, copies race figures held by a component on the scene's GameMaster object into
 * on-screen UILabel texts. A saved ModeSelect setting picks the source. Value 2 reads
 * TimeManagerForDesert for time and drift only. Any other value reads TimeManagerForChallenge, but
 * only in five named scenes, and also fills a laps counter. Nothing is cached, so the GameMaster
 * lookup and GetComponent calls run again on every Update.
 */
using UnityEngine;

public class TimeShowForChallenge : MonoBehaviour
{	
	/// <summary>
	/// Each of these three objects must carry a UILabel, because GetComponent returns null
	/// otherwise and setting its text then throws.
	/// </summary>
	public GameObject timeWindow;
	public GameObject driftWindow;
	/// <summary>
	/// Only written in challenge mode; when ModeSelect is 2 its text is left as it was.
	/// </summary>
	public GameObject lapsWindow;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	// GetInt returns 0 for a missing key, so without a saved ModeSelect the challenge branch runs.
	if(PlayerPrefs.GetInt("ModeSelect") == 2)
	{
		// Mathf.Round gives the nearest whole number, so a totalTime of 12.6 shows as two lines,
		// Time: and 13.
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForDesert>().totalTime).ToString();
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForDesert>().drift).ToString();
	}
	else
	{
	// The five scene branches run identical code; a scene with any other name gets no label
	// updates at all.
	if(Application.loadedLevelName == "1-SnowChallenge")
		{
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		// Lap counts are not rounded, so with currentLaps 2 and laps 3 the label reads Laps: and
		// then 2/3 on the next line.
		lapsWindow.GetComponent<UILabel>().text = "Laps: \n" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps.ToString() + 
		"/" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().laps.ToString();
		}
	else if(Application.loadedLevelName == "2-DesertChallenge")
		{
		timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
		driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
		lapsWindow.GetComponent<UILabel>().text = "Laps: \n" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps.ToString() + 
			"/" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().laps.ToString();
		}
	else if(Application.loadedLevelName == "3-ForestChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
			lapsWindow.GetComponent<UILabel>().text = "Laps: \n" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps.ToString() + 
			"/" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().laps.ToString();
		}
	else if(Application.loadedLevelName == "4-DesertChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
			lapsWindow.GetComponent<UILabel>().text = "Laps: \n" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps.ToString() + 
			"/" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().laps.ToString();
		}
	else if(Application.loadedLevelName == "5-SnowChallenge")
		{
			timeWindow.GetComponent<UILabel>().text = "Time: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().totalTime).ToString();
			driftWindow.GetComponent<UILabel>().text = "Drift: \n" + Mathf.Round(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().drift).ToString();
			lapsWindow.GetComponent<UILabel>().text = "Laps: \n" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().currentLaps.ToString() + 
			"/" + GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().laps.ToString();
		}
	}
	}
}
