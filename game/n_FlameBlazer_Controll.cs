/*
 * Fires three parallel streams of one bullet prefab: a centre stream and one to each side of this
 * object's facing. Awake turns relativeDirection into world space and works out the side points,
 * so L_Pos and R_Pos stay fixed where the object was when it woke. Start runs as a coroutine. It
 * reads the player's str and matk and places the magic circles. Then every 0.1 seconds it spawns a
 * bullet at the centre, left and right points and configures each one through Setting.
 */
using UnityEngine;
using System.Collections;
using System;



[System.Serializable]
public class n_FlameBlazer_Controll : MonoBehaviour {

	public GameObject HolyBall_Prefab;

	public GameObject effectGenerate;

	public int quantityHolyBall = 10;

	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f;

	//Status
	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;

	public Vector3 relativeDirection = Vector3.forward;
	public float distance_L = 1.0f;
	public float distance_R = 1.0f;

	//左右に分散させる他の魔法
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	public Vector3 N_absoluteDirection;
	public Vector3 N_vector = Vector3.up;
	public Vector3 L_Pos;
	public Vector3 R_Pos;
	
	public virtual void Awake () {
		// オブジェクトの向いている方向をワールド座標で計算する
		absoluteDirection = this.transform.rotation * relativeDirection;
		//左右に分散させる他の魔法
		N_absoluteDirection = Vector3.Cross(N_vector, absoluteDirection);
		N_absoluteDirection = N_absoluteDirection.normalized;
		L_Pos = transform.position + N_absoluteDirection * distance_L;
		R_Pos = transform.position - N_absoluteDirection * distance_R;
	}
	

	public virtual IEnumerator Start () {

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
		GameObject[] bulletShootout = new GameObject[quantityHolyBall];
		GameObject[] bulletShootout_2 = new GameObject[quantityHolyBall];
		GameObject[] bulletShootout_3 = new GameObject[quantityHolyBall];
		// With quantityHolyBall at 10, this spawns 30 bullets over about 0.9 seconds. All three
		// share the spawn rotation, so the streams run parallel.
		for (int i = 0;i < quantityHolyBall ;i++ ) {

			bulletShootout[i] = Instantiate (HolyBall_Prefab, transform.position, transform.rotation) as GameObject;
			(bulletShootout[i].GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");

			bulletShootout_2[i] = Instantiate (HolyBall_Prefab, L_Pos, transform.rotation) as GameObject;
			(bulletShootout_2[i].GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");

			bulletShootout_3[i] = Instantiate (HolyBall_Prefab, R_Pos, transform.rotation) as GameObject;
			(bulletShootout_3[i].GetComponent(typeof(n_BulletStatus)) as n_BulletStatus).Setting(str_cash, matk_cash, "Player");
			
			// The wait comes after each trio, so the first three bullets appear on the frame Start
			// runs.
			yield return new WaitForSeconds (0.1f);
		}


	}
}
