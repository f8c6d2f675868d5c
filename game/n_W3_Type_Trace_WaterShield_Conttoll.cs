/*
 * Spawns one holy ball with this object's rotation at a point mgHeight along up_Vec from its
 * position, e.g. 0.5 units up with the defaults. The spawn comes after a short delay, after which
 * this object's BulletStatus attack and magic-attack values are read and passed, together with
 * "Enemy", to the spawned ball's Setting.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_W3_Type_Trace_WaterShield_Conttoll : MonoBehaviour {
	public GameObject HolyBall_Prefab;
	public float mgHeight = 0.5f;
	public Vector3 up_Vec = Vector3.up;
	public BulletStatus bulletStatus_cash;
	private int str_cash; 
	private int matk_cash;
	public Vector3 relativeDirection = Vector3.forward;
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	
	public virtual void Awake() {
		absoluteDirection	= transform.rotation * relativeDirection;
	}
    public virtual IEnumerator Start() {
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		//버그방지 임시
		yield return new WaitForSeconds(0.02f);
		str_cash = bulletStatus_cash.atk_copy;
		matk_cash = bulletStatus_cash.matk_copy;
		GameObject bulletShootout = null;
		bulletShootout = (GameObject)Instantiate(HolyBall_Prefab, transform.position + mgHeight * up_Vec, transform.rotation);
		((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash, "Enemy");
	}

	public virtual void Main() {}
}
