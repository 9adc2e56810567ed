/*
 * Rescales the GUI texture's pixel inset once, at start, from the size authored for editorWidth by
 * editorHeight to the real screen.
 */
using UnityEngine;

public class ResponsiveGUITexture : MonoBehaviour {
	private Rect pixelInset0;
	public float editorWidth = 1280;
	public float editorHeight = 800;
	// Use this for initialization
	void Start () {
		pixelInset0 = guiTexture.pixelInset;
		// Example: on a 1920-wide screen, 1920 / 1280 * 100 gives an x of 150.
		guiTexture.pixelInset = new Rect(Screen.width / editorWidth * pixelInset0.x,
		                                 Screen.height / editorHeight * pixelInset0.y,
		                                 Screen.width / editorWidth * pixelInset0.width,
		                                 Screen.height / editorHeight * pixelInset0.height);
	}
}
