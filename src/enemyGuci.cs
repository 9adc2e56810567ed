/*
 * Holds the guci's HP, which Hurt lowers, and loads game-winner once HP is zero or less.
 */
using UnityEngine;

public class enemyGuci : MonoBehaviour {

	private float lastDmg;
	public float moveSpeed = 2;
	private Transform player;
	public float HPGuci= 1f;
	private Transform myTrans;
	public float dmgPeriod = 2.0f;
	private Transform guci;
	void FixedUpdate () {
		if(HPGuci<=0f){
			Application.LoadLevel("game-winner");
		}
	}
	public void Hurt(){
		// Starting from 1, about 59 calls bring it to zero.
		HPGuci -=0.017f;
	}
	public float currentHp(){
		return HPGuci;
	}
}
