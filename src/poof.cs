using UnityEngine;

public class poof : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The effect removes itself after 0.4 seconds.
		Destroy(gameObject,0.4f);
	}
}
