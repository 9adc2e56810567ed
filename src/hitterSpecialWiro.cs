/*
 * Lives up to 3 s. It calls Hurt on a raja-tagged object it touches, or dead on an enemy-tagged
 * one, then vanishes.
 */
using UnityEngine;

public class hitterSpecialWiro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy(gameObject,3);
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "raja"){
			col.gameObject.GetComponent<enemyRaja>().Hurt();
			Destroy(this.gameObject);
		}else if(col.tag == "enemy"){
			col.gameObject.GetComponent<enemy>().dead();
			Destroy(this.gameObject);
		}
	}
}
