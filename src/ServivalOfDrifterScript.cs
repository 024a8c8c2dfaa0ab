/*
 * Drives a three-way track picker. The ab field cycles through 1 to 3 with wraparound. Each change
 * stores the choice under the ServivalOfDrifter PlayerPrefs key, tweens the chosen panel forward
 * and tweens the other two back. Next reads that key, not ab, to pick the scene to load.
 */
using UnityEngine;

public class ServivalOfDrifterScript : MonoBehaviour 
{
		public GameObject desert;
		public GameObject snow;
		public GameObject forest;
		/// <summary>
		/// Current selection, kept within 1 to 3 by forward and reverse; ModeCheck maps 1 to
		/// desert, 2 to forest and 3 to snow.
		/// </summary>
		public int ab;

		// Use this for initialization
		void Start () 
		{

				HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
				HZInterstitialAd.fetch();
				HZIncentivizedAd.fetch();
				HZVideoAd.fetch();

				// Every load of this scene resets the choice to desert and overwrites any earlier
				// stored value.
				ab = 1;
				PlayerPrefs.SetInt ("ServivalOfDrifter", 1);
				desert.GetComponent<TweenPosition>().PlayForward();
				snow.GetComponent<TweenPosition>().PlayReverse();
				forest.GetComponent<TweenPosition>().PlayReverse();
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		public void forward()
		{
				ab ++;
				// For example, forward from 3 gives 4, which wraps to 1 (desert).
				if (ab > 3) 
				{
						ab = 1;	
				}
				ModeCheck ();
		}
		public void reverse()
		{  
				ab --;
				// For example, reverse from 1 gives 0, which wraps to 3 (snow).
				if (ab < 1) 
				{
						ab = 3;	
				}
				ModeCheck ();
		}
		void ModeCheck()
		{
				if (ab == 1) {
						PlayerPrefs.SetInt ("ServivalOfDrifter", 1);
						snow.GetComponent<TweenPosition> ().PlayReverse ();
						forest.GetComponent<TweenPosition> ().PlayReverse ();
						desert.GetComponent<TweenPosition> ().PlayForward ();
				} else if (ab == 2) {
						PlayerPrefs.SetInt ("ServivalOfDrifter", 2);
						snow.GetComponent<TweenPosition> ().PlayReverse ();
						desert.GetComponent<TweenPosition> ().PlayReverse ();
						forest.GetComponent<TweenPosition> ().PlayForward ();
				} else if (ab == 3) {
						PlayerPrefs.SetInt ("ServivalOfDrifter", 3);
						desert.GetComponent<TweenPosition> ().PlayReverse ();
						forest.GetComponent<TweenPosition> ().PlayReverse ();
						snow.GetComponent<TweenPosition> ().PlayForward ();
				}
		}

		public void Back()
		{
				Application.LoadLevel ("LevelManagement");
		}
		public void Next()
		{
				// If the stored value is outside 1 to 3, no scene loads.
				if (PlayerPrefs.GetInt ("ServivalOfDrifter") == 1) 
				{
						Application.LoadLevel ("DesertTrack");
				}
				else if (PlayerPrefs.GetInt ("ServivalOfDrifter") == 2) 
				{
						Application.LoadLevel ("ForestTrack");
				}
				else if (PlayerPrefs.GetInt ("ServivalOfDrifter") == 3)
				{
						Application.LoadLevel ("SnowTrack");
				}
		}
}
