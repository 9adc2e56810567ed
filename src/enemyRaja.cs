using UnityEngine;

public class enemyRaja : MonoBehaviour {
	public float HP = 1f;

	public void Hurt(){
		// Each hit takes 0.017, as a hit on the guci boss does.
		HP -=0.017f;
	}
}
