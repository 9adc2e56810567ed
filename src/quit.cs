/*
 * Quits the application when endApp is called; in the editor this has no effect.
 */
using UnityEngine;

public class quit : MonoBehaviour {
	
	public void endApp() {
		
		Application.Quit();
	}
}
