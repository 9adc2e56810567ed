using UnityEngine;
using UnityEngine.UI;
public class hpBarMusuh : MonoBehaviour {

	public void Update () {
		// Needs an object named exactly raja in the scene.
		GameObject obj = GameObject.Find("raja");
		enemyRaja anchieta = obj.GetComponent<enemyRaja>();
		var currentStamina = anchieta.HP;
		var image = this.GetComponent<Image>();
		image.fillAmount = currentStamina;
	}
}
