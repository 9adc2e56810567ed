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
		// DeltaAngle wraps the x difference modulo 360, so tiles 20 units apart, or 20 past a
		// multiple of 360, are destroyed.
		if(Mathf.Abs(Mathf.DeltaAngle(terrainPos.position.x, player.position.x)) > 20){
			Destroy(this.gameObject);
		}
	}
}
