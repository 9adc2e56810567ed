using UnityEngine;

public class terrainDest : MonoBehaviour {

	private Transform terrainPos;
	private Transform player;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		terrainPos = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// A tile more than 20 units along x from the player is destroyed.
		if(Mathf.Abs(terrainPos.position.x - player.position.x) > 20){
			Destroy(this.gameObject);
		}
	}
}
