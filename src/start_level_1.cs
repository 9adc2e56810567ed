/*
 * Loads the level-1 scene when its click handler is called.
 */
using UnityEngine;

public class start_level_1 : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("level-1");
	}
}
