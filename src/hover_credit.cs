/*
 * Loads the credit scene when its click handler is called.
 */
using UnityEngine;

public class hover_credit : MonoBehaviour {
	
	public void OnClickPlay() {
		Application.LoadLevel("credit");
	}
}
