/*
 * Spawns terrain tiles, xDiff apart at a fixed y and z, as this object passes lastX in the
 * direction the player faces.
 */
using UnityEngine;

public class terrainGen : MonoBehaviour {

	public GameObject terrain;
	public float lastX;
	public float xDiff;
	public float yPos;
	public float zPos;
	private Transform player;
	private Transform terrainPos;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		terrainPos = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// A positive x scale means tiles grow rightward; otherwise the mirrored branch grows them
		// leftward.
		if(player.transform.localScale.x > 0)
		{
			if(transform.position.x < lastX)
			{
				lastX -= xDiff;
			}
			
			// Example: with lastX 0 and xDiff 10, passing x 10 spawns a tile at 10 and sets lastX
			// to 10.
			if(transform.position.x > lastX + xDiff)
			{
				float newX = lastX + xDiff;
				Instantiate (terrain, new Vector3(newX, yPos, zPos), Quaternion.identity);
				lastX = newX;
			}
		}
		
		else
		{
			if(transform.position.x > lastX)
			{
				lastX += xDiff;
			}
			
			if(transform.position.x < lastX - xDiff)
			{
				float newX = lastX - xDiff;
				Instantiate (terrain,new Vector3(newX, yPos, zPos), Quaternion.identity);
				lastX = newX;
			}
		}

	}
}
