/*
 * Cancels enemy magic that enters this trigger. For an object tagged Enemy_Magic, it calls
 * Destroy_immediate on the first of four bullet scripts found on that object, checked in a fixed
 * order, then spawns the cancel effect at the object's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class n_Cancel_EnemyMagic : MonoBehaviour {

	//魔法打ち消しエフェクト
	public GameObject effectCancel;


	public virtual void OnTriggerEnter (Collider other) 
	{



		// The cancel effect still appears when none of the four scripts is present, even though
		// nothing is then cancelled.
		if (other.gameObject.tag == "Enemy_Magic") {

			//AIsetに記載の魔法をオフにして打ち消し
			if(other.gameObject.GetComponent(typeof(BulletShotl))) (other.gameObject.GetComponent(typeof(BulletShotl)) as BulletShotl).Destroy_immediate();
			else if(other.gameObject.GetComponent(typeof(n_BulletShotl_MultiWays_Enemy))) (other.gameObject.GetComponent(typeof(n_BulletShotl_MultiWays_Enemy)) as n_BulletShotl_MultiWays_Enemy).Destroy_immediate();
			else if(other.gameObject.GetComponent(typeof(n_D2_TypeShot))) (other.gameObject.GetComponent(typeof(n_D2_TypeShot)) as n_D2_TypeShot).Destroy_immediate();
			else if(other.gameObject.GetComponent(typeof(n_W3_Type_Trace_WaterShield))) (other.gameObject.GetComponent(typeof(n_W3_Type_Trace_WaterShield)) as n_W3_Type_Trace_WaterShield).Destroy_immediate();

			//魔法打ち消しエフェクト
			if(effectCancel) Instantiate(effectCancel,other.gameObject.transform.position,other.gameObject.transform.rotation);


		}

	}
}
