/*
 * Loads main-menu and sets time scale back to 1, so the game isn't left frozen.
 */
using UnityEngine;

public class button_no : MonoBehaviour {

	public void OnClickPlay() {
		Application.LoadLevel("main-menu");
		Time.timeScale = 1;
	}
}
