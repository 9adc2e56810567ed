/*
 * Loads the level-2 scene when its click handler is called.
 */
using UnityEngine;

public class start_level_2 : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("level-2");
	}
}
