/*
 * Eases the camera toward the player on an axis only once the player is more than that axis's
 * margin away, then clamps the camera inside set bounds.
 */
using UnityEngine;

public class cameraFollow : MonoBehaviour {

	private Transform player;
	public float smoothX=8f;
	public float smoothY=8f;
	public float marginX;
	public float marginY;
	public Vector2 maxXAndY;
	public Vector2 minXAndY;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void FixedUpdate () {
		trackPlayer();
	}

	bool CheckXMargin(){
		return Mathf.Abs (transform.position.x - player.position.x) > marginX;
	}

	bool CheckYMargin(){
		return Mathf.Abs (transform.position.y - player.position.y) > marginY;
	}

	void trackPlayer(){
		float x = transform.position.x;
		float y = transform.position.y;
		if (CheckXMargin ()) {
			// With smoothX 8 and a 0.02 s step, the camera closes 16% of the gap each step.
			x = Mathf.Lerp (transform.position.x, player.position.x, smoothX * Time.deltaTime);
		}
		if (CheckYMargin ()) {
			y = Mathf.Lerp (transform.position.y, player.position.y, smoothY * Time.deltaTime);
		}
		// Clamping runs even when neither axis eased, so a camera outside minXAndY to maxXAndY
		// snaps inside on the next step.
		x = Mathf.Clamp (x, minXAndY.x, maxXAndY.x);
		y = Mathf.Clamp (y, minXAndY.y, maxXAndY.y);
		transform.position = new Vector3 (x, y, transform.position.z);
	}
}
