using UnityEngine;

public class gameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (Input.GetKeyDown(KeyCode.Escape)){
			// Escape returns to the main menu.
			Application.LoadLevel("main-menu");
		}
	}
}
