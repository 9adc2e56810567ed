/*
 * Spawns a random enemy prefab here every 10 seconds, enemyLimit times in all. A limit of zero or
 * less spawns nothing.
 */
using UnityEngine;
using System.Collections;

public class enemySpawner : MonoBehaviour {

	public GameObject[] enemies;
	public int enemyLimit;
	private int limit;

	// Use this for initialization
	IEnumerator Start () {
	while(limit < enemyLimit){
			Spawn();
			yield return new WaitForSeconds(10f);
			limit++;
		}
	}

	void Spawn(){
		int random = Random.Range(0, enemies.Length);
		Instantiate(enemies[random], transform.position, transform.rotation);
	}
}
