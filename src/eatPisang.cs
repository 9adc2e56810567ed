using UnityEngine;

public class eatPisang : MonoBehaviour {
	WiroController HP;
	// Use this for initialization
	void Start () {
		HP = GameObject.Find("wiro").GetComponent<WiroController>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			Destroy(this.gameObject);
			// Adds 0.3 health with no cap here, so a full bar can go past 1.
			HP.HP +=0.3f;
		}
	}

}
