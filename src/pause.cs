/*
 * Toggles pause. It sets game time to 0 or 1 and moves the back-pause image to its anchor or 2000
 * units above it.
 */
using UnityEngine;
using UnityEngine.UI;

public class pause : MonoBehaviour {
	private bool paused;
	private Image pauseMenu;
	// Use this for initialization
	void Start () {
		// The first Image found under back-pause is the one that ngePause moves.
		pauseMenu = GameObject.Find("back-pause").GetComponentInChildren<Image>();
	}
	
	public void ngePause () {
		if(paused==false){
			paused = true;
			Time.timeScale = 0;
			pauseMenu.rectTransform.anchoredPosition = new Vector3(0,0,0);
		}else{
			paused = false;
			Time.timeScale = 1;
			pauseMenu.rectTransform.anchoredPosition = new Vector3(0,2000,0);

		}
	}
}
