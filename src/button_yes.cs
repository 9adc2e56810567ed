/*
 * Loads level-1 and sets time scale back to 1, so the level runs normally.
 */
using UnityEngine;

public class button_yes : MonoBehaviour {

	public void OnClickPlay() {
		Application.LoadLevel("level-1");
		Time.timeScale = 1;
	}
}
