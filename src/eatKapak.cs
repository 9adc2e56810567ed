/*
 * When the player enters its trigger, it destroys itself and adds about a third to wiro's
 * HPspecial.
 */
using UnityEngine;

public class eatKapak : MonoBehaviour {
	WiroController wiro;
	// Use this for initialization
	void Start () {
		wiro = GameObject.Find("wiro").GetComponent<WiroController>();
	}

	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			Destroy(this.gameObject);
			wiro.HPspecial +=0.33333334f;
		}
	}
}
