/*
 * Loads the option scene when its click handler is called.
 */
using UnityEngine;

public class option : MonoBehaviour {
	
	public void OnClickPlay() {

		Application.LoadLevel("option");
	}
}
