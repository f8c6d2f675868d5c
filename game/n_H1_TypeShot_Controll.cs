/*
 * Fires a five-part volley. When this object starts, it waits briefly and copies its attack and
 * magic-attack values from its own BulletStatus. It then spawns the five assigned magic prefabs in
 * a fixed order, 0.1 seconds apart, at its own position and rotation. Each spawned object's
 * BulletStatus receives the same two values and the "Enemy" string through Setting, so the whole
 * volley shares stats captured once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_H1_TypeShot_Controll : MonoBehaviour {

	public GameObject magic1_Prefab;
	public GameObject magic2_Prefab;
	public GameObject magic3_Prefab;
	public GameObject magic4_Prefab;
	public GameObject magic5_Prefab;
	public BulletStatus bulletStatus_cash;
	private int str_cash; 
	private int matk_cash;
    public virtual IEnumerator Start() {
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		//버그방지 임시
		yield return new WaitForSeconds(0.02f);
		// Captured once after the delay, so later changes to this BulletStatus don't reach shots
		// that are still to be fired.
		str_cash = bulletStatus_cash.atk_copy;
		matk_cash = bulletStatus_cash.matk_copy;
		
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		GameObject bulletShootout_5 = null;
		bulletShootout_1 = (GameObject)Instantiate(magic1_Prefab , transform.position, transform.rotation);
		((BulletStatus)bulletShootout_1.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.1f);
		
		bulletShootout_2 = (GameObject)Instantiate(magic2_Prefab , transform.position, transform.rotation);
		((BulletStatus)bulletShootout_2.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.1f);
	
		bulletShootout_3 = (GameObject)Instantiate(magic3_Prefab , transform.position, transform.rotation);
		((BulletStatus)bulletShootout_3.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.1f);
		
		bulletShootout_4 = (GameObject)Instantiate(magic4_Prefab , transform.position, transform.rotation);
		((BulletStatus)bulletShootout_4.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
		yield return new WaitForSeconds(0.1f);
	
		// The last shot has no wait after it, so the volley spans 0.4 seconds from the first
		// spawn.
		bulletShootout_5 = (GameObject)Instantiate(magic5_Prefab , transform.position, transform.rotation);
		((BulletStatus)bulletShootout_5.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
	}

	public virtual void Main() {}
}
