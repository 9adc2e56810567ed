/*
 * Lives at most 0.1 s and deals 0.1 damage to a player it touches, then vanishes.
 */
using UnityEngine;

public class hitterMusuh : MonoBehaviour {
	float dmg = .1f;
	// Use this for initialization
	void Start () {
		Destroy(gameObject,0.1f);
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"){
			col.gameObject.GetComponent<WiroController>().Hurt(dmg);
			Destroy(this.gameObject);
		}
	}
}
