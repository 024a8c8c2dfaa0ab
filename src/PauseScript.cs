/*
 * Button handlers for the challenge scene's pause menu. Pausing shows an ad; if the GameMaster's
 * TimeManagerForChallenge isn't already paused, it sets isPause, mutes the Player's AudioSource
 * and freezes time. Resume reverses those three steps only when isPause is set.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		
		
		public void pause()
		{
			// A video ad is the fallback when neither other ad type is available, and an ad is
			// shown even if the game is already paused.
			if (HZInterstitialAd.isAvailable())
				HZInterstitialAd.show();
			else if (HZIncentivizedAd.isAvailable())
				HZIncentivizedAd.show();
			else
				HZVideoAd.show();

			if(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().isPause == false)
			{
				GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().isPause = true;
				GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().enabled = false;
				Time.timeScale = 0;
			}
		}
		
		public void resume()
		{
			if(GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().isPause == true)
			{
				GameObject.Find("GameMaster").GetComponent<TimeManagerForChallenge>().isPause = false;
				GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().enabled = true;
				Time.timeScale = 1;
			}
		}
		
		public void restart()
		{
			// Time.timeScale carries across scene loads, so a restart from pause would load a
			// frozen scene without this reset.
			Time.timeScale = 1;		
			Application.LoadLevel(Application.loadedLevel);

		}
		
		public void menu()
		{
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
		}
}
