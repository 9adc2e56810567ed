/*
 * Loads the intro-2 scene when its click handler is called.
 */
using UnityEngine;

public class button_ke_intro_2 : MonoBehaviour {

	public void OnClickPlay() {
		Application.LoadLevel("intro-2");
	}
}
