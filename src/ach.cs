/*
 * Reads the saved "Unlocked" count on start and makes achievement buttons non-interactable in
 * steps, so a higher count disables more buttons.
 */
using UnityEngine;

public class ach : MonoBehaviour {

	 public UnityEngine.UI.Button[] achivmentbuttons;
	// Use this for initialization
	void Start () {
		// With no saved key GetInt returns 0 and every button stays active; a count of 4 disables
		// buttons 0 to 3.
		if (PlayerPrefs.GetInt ("Unlocked") >= 1) {
			achivmentbuttons [0].interactable = false;
			achivmentbuttons [1].interactable = false;
		}
		if (PlayerPrefs.GetInt ("Unlocked") >= 2) {
			achivmentbuttons [2].interactable = false;
		}
		if (PlayerPrefs.GetInt ("Unlocked") >= 3) {
			
		}
		if (PlayerPrefs.GetInt ("Unlocked") >= 4) {
			achivmentbuttons [3].interactable = false;
		}
		if (PlayerPrefs.GetInt ("Unlocked") >= 5) {
			achivmentbuttons [4].interactable = false;
			achivmentbuttons [6].interactable = false;
		}
		if (PlayerPrefs.GetInt ("Unlocked") >= 5) {
			achivmentbuttons [5].interactable = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
