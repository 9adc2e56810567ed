using UnityEngine;

public class batu : MonoBehaviour {
	WiroController HP;
	// Use this for initialization
	void Start () {
		HP = GameObject.Find("wiro").GetComponent<WiroController>();
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if(col.tag == "Player") {
			// Destroying first still lets the rest of this callback run and apply damage.
			Destroy(this.gameObject);
			HP.HP -=0.2f;
		}
	}
}
