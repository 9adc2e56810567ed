/*
 * Spawns a random pisang prefab here every 60 seconds, pisangLimit times in all. A limit of zero
 * or less spawns nothing.
 */
using UnityEngine;
using System.Collections;

public class pisangSpawner : MonoBehaviour {

	public GameObject[] pisang;
	public int pisangLimit;
	private int limit;
	// Use this for initialization
	IEnumerator Start () {
		while(limit < pisangLimit){
			Spawn();
			yield return new WaitForSeconds(60f);
			limit++;
		}
	}

	void Spawn(){
		int random = Random.Range(0, pisang.Length);
		Instantiate(pisang[random], transform.position, transform.rotation);
	}
}
