/*
 * Spawns a burst of five projectiles after a short delay, each carrying the player's stats. Start
 * runs as a coroutine. It reads str and matk from the player's n_AttackTrigger, then waits 0.7
 * seconds. After the wait it spawns one effectGenerate and one instance of each ragnaBlust prefab,
 * all at this object's position and rotation. It passes the stats and the "Player" tag to each
 * projectile's n_BulletStatus.Setting.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_AiroBomb_Controll : MonoBehaviour {

	/// <summary>
	/// Start indexes slots 0 to 4, so all five must hold prefabs that carry n_BulletStatus.
	/// </summary>
	public GameObject[] ragnaBlust = new GameObject[5]; 
	public GameObject effectGenerate;

	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;


	
	public virtual IEnumerator Start () {

		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger) player_cash.GetComponent(typeof(n_AttackTrigger));
		// The stats are read before the 0.7 second wait, so changes to the player's str or matk
		// during the delay do not reach the projectiles.
		var str_cash = attackTrigger_cash.str;
		var matk_cash = attackTrigger_cash.matk;
		
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		GameObject bulletShootout_5 = null;
		// The generate effect and every projectile appear only after this delay.
		yield return new WaitForSeconds(0.7f);

		Instantiate(effectGenerate, transform.position, transform.rotation);
		
		bulletShootout_1 = (GameObject)Instantiate(ragnaBlust[0], transform.position, transform.rotation);
		((n_BulletStatus) bulletShootout_1.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
		
		bulletShootout_2 = (GameObject)Instantiate(ragnaBlust[1], transform.position, transform.rotation);
		((n_BulletStatus) bulletShootout_2.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
		
		bulletShootout_3 = (GameObject)Instantiate(ragnaBlust[2], transform.position, transform.rotation);
		((n_BulletStatus) bulletShootout_3.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
		
		bulletShootout_4 = (GameObject)Instantiate(ragnaBlust[3], transform.position, transform.rotation);
		((n_BulletStatus) bulletShootout_4.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");

		bulletShootout_5 = (GameObject)Instantiate(ragnaBlust[4], transform.position, transform.rotation);
		((n_BulletStatus) bulletShootout_5.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");		
	}
	
	
	public virtual void Main(){

	}
	
}
