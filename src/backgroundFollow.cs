/*
 * Eases the background toward the main camera's x on each physics step, at a fixed height.
 */
using UnityEngine;

public class backgroundFollow : MonoBehaviour {
	
	private Transform Camera;
	
	// Use this for initialization
	void Start () {
		Camera = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}
	
	void FixedUpdate () {
			trackCamera();
	}
	
	void trackCamera () {
		float x = transform.position.x;
		x = Mathf.Lerp(transform.position.x, Camera.position.x, 20 * Time.deltaTime);
		// Multiplying by 0.8 puts it at 80% of the eased x, so 10 becomes 8.
		transform.position = new Vector3(x*0.8f, -1.626524f, transform.position.z);
	}
}
