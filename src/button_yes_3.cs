/*
 * Loads level-3 and sets time scale back to 1, so the level runs normally.
 */
using UnityEngine;

public class button_yes_3 : MonoBehaviour {
	public void OnClickPlay() {
		Application.LoadLevel("level-3");
		Time.timeScale = 1;
	}

}
