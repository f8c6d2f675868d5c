/*
 * Casts one fire-ring shot when spawned. Start reads str and matk from the player's
 * n_AttackTrigger and places up to two magic-circle effects at the player's position, raised by
 * mgc_GenerateHeight. It then instantiates one bullet ahead of this object and hands the stats to
 * the bullet's n_BulletStatus.
 */
using UnityEngine;
using System;



[System.Serializable]
public class n_FireRing_D3_Controll_New : MonoBehaviour {

	public GameObject magic1_Prefab;

	public GameObject effectGenerate;

	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f;

	//Status
	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;

	public float frontDistance = 5.0f;
	private Vector3 forward_Vec = Vector3.forward;
	public float mgHeight = 0.13f;
	private Vector3 up_Vec = Vector3.up;


	

	public virtual void Start () {

		//Playerのステータス取得
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = player_cash.GetComponent(typeof(n_AttackTrigger)) as n_AttackTrigger;
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;

		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y = magicCircle_Pos.y + mgc_GenerateHeight;
		//魔法エフェクト
		if(magicCircle1) Instantiate (magicCircle1, magicCircle_Pos, transform.rotation);
		if(magicCircle2) Instantiate (magicCircle2, magicCircle_Pos, transform.rotation);

		//弾発射
		GameObject bulletShootout = null;
		// The offset uses world forward and up, not this object's facing: with frontDistance 5 and
		// mgHeight 0.13, the bullet appears at this position plus (0, 0.13, 5) whatever the
		// rotation.
		bulletShootout = Instantiate (magic1_Prefab, transform.position + frontDistance * forward_Vec+mgHeight * up_Vec, transform.rotation) as GameObject;
		(bulletShootout.GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");


	}
}
