/*
 * When the player enters its trigger, it destroys itself and takes 0.2 off wiro's HP.
 */
using UnityEngine;

public class batu : MonoBehaviour {
	WiroController wiro;
	// Use this for initialization
	void Start () {
		wiro = GameObject.Find("wiro").GetComponent<WiroController>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			Destroy(this.gameObject);
			wiro.HP -=0.2f;
		}
	}
}
