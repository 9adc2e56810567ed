/*
 * Loads level-2 and sets time scale back to 1, so the level runs normally.
 */
using UnityEngine;

public class button_yes_2 : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("level-2");
		Time.timeScale = 1;
	}
}
