/*
 * Loads the intro-1 scene when its click handler is called.
 */
using UnityEngine;

public class button_ke_intro_1 : MonoBehaviour {

	public void OnClickPlay() {
		Application.LoadLevel("intro-1");
	}
}
