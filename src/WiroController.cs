using UnityEngine;

public class WiroController : MonoBehaviour {
	// Health; 1 is a full bar.
	public float HP = 1f;
	// Special gauge, empty at start; three kapak fill it.
	public float HPspecial;

	public void Hurt(float dmg){
		HP -=dmg;
	}
}
