/*
 * Spawns quantityHolyBall copies of the holy ball prefab from this object's position and rotation,
 * 0.08 seconds apart, each given the attack and magic-attack values read once from this object's
 * BulletStatus after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_I3_TypeShot_Controll : MonoBehaviour {

	public GameObject HolyBall_Prefab;
	public int quantityHolyBall = 10;
	public BulletStatus bulletStatus_cash;
	private int str_cash; 
	private int matk_cash;
	
    public virtual IEnumerator Start() {
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		//버그방지 임시
		yield return new WaitForSeconds(0.02f);
		str_cash = bulletStatus_cash.atk_copy;
		matk_cash = bulletStatus_cash.matk_copy;
		
		// A quantity of zero leaves the loop empty, so nothing is spawned.
		GameObject[] bulletShootout = new GameObject[quantityHolyBall];
		int i = 0;
		for (i = 0; i < quantityHolyBall; i++) {
			bulletShootout[i] = (GameObject)Instantiate(HolyBall_Prefab, transform.position, transform.rotation);
			((BulletStatus)bulletShootout[i].GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
			yield return new WaitForSeconds(0.08f);
		}
	}

	public virtual void Main() {}
}
