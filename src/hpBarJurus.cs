using UnityEngine;
using UnityEngine.UI;
public class hpBarJurus : MonoBehaviour {

	public void Update () {
		GameObject obj = GameObject.Find("wiro");
		WiroController anchieta = obj.GetComponent<WiroController>();
		// Special gauge reads 0 to 1; fillAmount clamps anything above.
		var currentStamina = anchieta.HPspecial;
		var image = this.GetComponent<Image>();
		image.fillAmount = currentStamina;
	}
}
