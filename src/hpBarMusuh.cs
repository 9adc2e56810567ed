/*
 * Each frame, sets this Image's fill amount to raja's HP, finding raja by name every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class hpBarMusuh : MonoBehaviour {

	public void Update () {
		GameObject obj = GameObject.Find("raja");
		enemyRaja raja = obj.GetComponent<enemyRaja>();
		var image = this.GetComponent<Image>();
		image.fillAmount = raja.HP;
	}
}
