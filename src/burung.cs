using UnityEngine;

public class burung : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Velocity is reset every frame, so physics knocks never change the course.
		rigidbody2D.velocity = Vector3.right*speed;
	}
}
