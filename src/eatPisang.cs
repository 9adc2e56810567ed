/*
 * When the player enters its trigger, it destroys itself and adds 0.3 to wiro's HP.
 */
using UnityEngine;

public class eatPisang : MonoBehaviour {
	WiroController wiro;
	// Use this for initialization
	void Start () {
		wiro = GameObject.Find("wiro").GetComponent<WiroController>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			Destroy(this.gameObject);
			wiro.HP +=0.3f;
		}
	}

}
