using UnityEngine;
using UnityEngine.UI;
public class hpBarGuci : MonoBehaviour {
	public void Update () {
		// Needs an object named exactly guci setan; boss health 1 means a full bar.
		GameObject obj = GameObject.Find("guci setan");
		enemyGuci anchieta = obj.GetComponent<enemyGuci>();
		var currentStamina = anchieta.HPGuci;
		var image = this.GetComponent<Image>();
		image.fillAmount = currentStamina;
	}
	
}
