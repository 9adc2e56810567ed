/*
 * Loads the main-menu scene when its click handler is called.
 */
using UnityEngine;

public class button_back : MonoBehaviour {

	public void OnClickPlay() {
		Application.LoadLevel("main-menu");
	}
}
