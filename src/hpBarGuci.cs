/*
 * Each frame, sets this Image's fill to the HPGuci of the guci setan object, found by name.
 */
using UnityEngine;
using UnityEngine.UI;
public class hpBarGuci : MonoBehaviour {
	public void Update () {
		GameObject obj = GameObject.Find("guci setan");
		enemyGuci guci = obj.GetComponent<enemyGuci>();
		var image = this.GetComponent<Image>();
		image.fillAmount = guci.HPGuci;
	}
	
}
