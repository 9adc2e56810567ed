/*
 * Each frame, sets this Image's fill amount to wiro's HP, finding wiro by name every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class hpBar : MonoBehaviour {

	public void Update () {
		GameObject obj = GameObject.Find("wiro");
		WiroController wiro = obj.GetComponent<WiroController>();
		var image = this.GetComponent<Image>();
		image.fillAmount = wiro.HP;
	}

}
