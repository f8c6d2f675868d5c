/*
 * Fires five different bullet prefabs, one after another, from this object's position and
 * rotation. Start runs as a coroutine. It reads str and matk from the player's n_AttackTrigger and
 * places up to two magic circles at the player's position, raised by mgc_GenerateHeight. It then
 * spawns magic1 through magic5 in order, calling Setting on each, with 0.1 seconds between shots.
 */
using UnityEngine;
using System.Collections;
using System;



[System.Serializable]
public class n_ForceShot_Controll : MonoBehaviour {

	public GameObject magic1_Prefab;
	public GameObject magic2_Prefab;
	public GameObject magic3_Prefab;
	public GameObject magic4_Prefab;
	public GameObject magic5_Prefab;

	public GameObject effectGenerate;

	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f;

	//Status
	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;


	public virtual IEnumerator Start () {

		//Playerのステータス取得
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = player_cash.GetComponent(typeof(n_AttackTrigger)) as n_AttackTrigger;
		// The stats are copied into locals once, so every shot in the sequence uses the values
		// read on the first frame, even if they change during the waits.
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;

		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y = magicCircle_Pos.y + mgc_GenerateHeight; 
		//魔法エフェクト
		if(magicCircle1) Instantiate (magicCircle1, magicCircle_Pos, transform.rotation);
		if(magicCircle2) Instantiate (magicCircle2, magicCircle_Pos, transform.rotation);

		//弾発射
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		GameObject bulletShootout_5 = null;

		
		// Each prefab is expected to carry n_BulletStatus, since Setting is called straight on the
		// fetched component.
		bulletShootout_1 = Instantiate (magic1_Prefab, transform.position, transform.rotation) as GameObject;
		(bulletShootout_1.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds (0.1f);
		
		// Each shot uses transform.position at its own spawn time, so if this object moves during
		// a wait, later shots leave from its new spot.
		bulletShootout_2 = Instantiate (magic2_Prefab, transform.position, transform.rotation) as GameObject;
		(bulletShootout_2.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds (0.1f);
		
		bulletShootout_3 = Instantiate (magic3_Prefab, transform.position, transform.rotation) as GameObject;
		(bulletShootout_3.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds (0.1f);
		
		bulletShootout_4 = Instantiate (magic4_Prefab, transform.position, transform.rotation) as GameObject;
		(bulletShootout_4.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds (0.1f);
		
		bulletShootout_5 = Instantiate (magic5_Prefab, transform.position, transform.rotation) as GameObject;
		(bulletShootout_5.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");


	}
}
