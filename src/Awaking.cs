/*
 * Seeds PlayerPrefs with starting values the first time the game runs. On Awake it checks the
 * "Once" flag. If the flag is not 1, it writes five groups of six tuning keys, all set to 40. It
 * then writes three stat keys for each group and sets the car index to 0. Later launches skip the
 * whole block, so a key added here never reaches a player whose flag is already set.
 */
using UnityEngine;

public class Awaking : MonoBehaviour {

    void Awake() {

        // GetInt returns 0 for a missing key, so a fresh install takes the else branch.
        if (PlayerPrefs.GetInt("Once") == 1)
        {
        }
        else
        {
            // Each of the five names gets the same six upgrade keys, all starting at 40.
            PlayerPrefs.SetInt("SpearSuspension", 40);
            PlayerPrefs.SetInt("SpearBrakes", 40);
            PlayerPrefs.SetInt("SpearHandling", 40);
            PlayerPrefs.SetInt("SpearTurbo", 40);
            PlayerPrefs.SetInt("SpearRideHeight", 40);
            PlayerPrefs.SetInt("SpearAntiRollBar", 40);

            PlayerPrefs.SetInt("ForceSuspension", 40);
            PlayerPrefs.SetInt("ForceBrakes", 40);
            PlayerPrefs.SetInt("ForceHandling", 40);
            PlayerPrefs.SetInt("ForceTurbo", 40);
            PlayerPrefs.SetInt("ForceRideHeight", 40);
            PlayerPrefs.SetInt("ForceAntiRollBar", 40);

            PlayerPrefs.SetInt("BocaSuspension", 40);
            PlayerPrefs.SetInt("BocaBrakes", 40);
            PlayerPrefs.SetInt("BocaHandling", 40);
            PlayerPrefs.SetInt("BocaTurbo", 40);
            PlayerPrefs.SetInt("BocaRideHeight", 40);
            PlayerPrefs.SetInt("BocaAntiRollBar", 40);

            PlayerPrefs.SetInt("EclipseSuspension", 40);
            PlayerPrefs.SetInt("EclipseBrakes", 40);
            PlayerPrefs.SetInt("EclipseHandling", 40);
            PlayerPrefs.SetInt("EclipseTurbo", 40);
            PlayerPrefs.SetInt("EclipseRideHeight", 40);
            PlayerPrefs.SetInt("EclipseAntiRollBar", 40);

            PlayerPrefs.SetInt("TsunamiSuspension", 40);
            PlayerPrefs.SetInt("TsunamiBrakes", 40);
            PlayerPrefs.SetInt("TsunamiHandling", 40);
            PlayerPrefs.SetInt("TsunamiTurbo", 40);
            PlayerPrefs.SetInt("TsunamiRideHeight", 40);
            PlayerPrefs.SetInt("TsunamiAntiRollBar", 40);


            // These per-name stats mostly rise from group to group, with Power going 60, 80, 90,
            // 90 and 100.
            PlayerPrefs.SetInt("PowerOfSpear", 60);
            PlayerPrefs.SetInt("BrakeOfSpear", 70);
            PlayerPrefs.SetInt("HandlingOfSpear", 50);

            PlayerPrefs.SetInt("PowerOfForce", 80);
            PlayerPrefs.SetInt("BrakeOfForce", 80);
            PlayerPrefs.SetInt("HandlingOfForce", 60);

            PlayerPrefs.SetInt("PowerOfBoca", 90);
            PlayerPrefs.SetInt("BrakeOfBoca", 80);
            PlayerPrefs.SetInt("HandlingOfBoca", 70);

            PlayerPrefs.SetInt("PowerOfEclipse", 90);
            PlayerPrefs.SetInt("BrakeOfEclipse", 100);
            PlayerPrefs.SetInt("HandlingOfEclipse", 90);

            PlayerPrefs.SetInt("PowerOfTsunami", 100);
            PlayerPrefs.SetInt("BrakeOfTsunami", 110);
            PlayerPrefs.SetInt("HandlingOfTsunami", 110);

            PlayerPrefs.SetInt("IndexOfCar", 0);
            // The flag is written after every other default, so it is set only once all the keys
            // above have been stored.
            PlayerPrefs.SetInt("Once", 1);
        }
	}

    // Use this for initialization
    void Start () {
		
	}
}
