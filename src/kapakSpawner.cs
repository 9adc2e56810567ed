/*
 * Spawns a random kapak prefab here every 30 seconds, kapakLimit times in all. A limit of zero or
 * less spawns nothing.
 */
using UnityEngine;
using System.Collections;

public class kapakSpawner : MonoBehaviour {

	public GameObject[] kapak;
	public int kapakLimit;
	private int limit;
	// Use this for initialization
	IEnumerator Start () {
		while(limit < kapakLimit){
			Spawn();
			yield return new WaitForSeconds(30f);
			limit++;
		}
	}
	
	void Spawn(){
		int random = Random.Range(0, kapak.Length);
		Instantiate(kapak[random], transform.position, transform.rotation);
	}
}
