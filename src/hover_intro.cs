/*
 * Loads the intro-1 scene when its click handler is called.
 */
using UnityEngine;

public class hover_intro : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("intro-1");
	}
}
