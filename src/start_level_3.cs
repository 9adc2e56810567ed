/*
 * Loads the level-3 scene when its click handler is called.
 */
using UnityEngine;

public class start_level_3 : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("level-3");
			}
}
