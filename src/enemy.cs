using UnityEngine;

public class enemy : MonoBehaviour {

	public void dead(){
		// The enemy is removed at once, with no health of its own.
		Destroy(gameObject);
	}
}
