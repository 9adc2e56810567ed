/*
 * Spawns a random prefab from pisang here every 10 seconds, burungLimit times in all. A limit of
 * zero or less spawns nothing.
 */
using UnityEngine;
using System.Collections;

public class burungSpawner : MonoBehaviour {

	public GameObject[] pisang;
	public int burungLimit;
	private int limit;
	// Use this for initialization
	IEnumerator Start () {
		while(limit < burungLimit){
			Spawn();
			yield return new WaitForSeconds(10f);
			limit++;
		}
	}

	void Spawn(){
		int random = Random.Range(0, pisang.Length);
		Instantiate(pisang[random], transform.position, transform.rotation);
	}
}
