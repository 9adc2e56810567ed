/*
 * Loads the intro level-1 scene when its click handler is called.
 */
using UnityEngine;

public class hover_play : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("intro level-1");
	}
}
