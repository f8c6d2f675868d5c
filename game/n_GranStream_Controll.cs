/*
 * Casts a three-part ground stream. It spawns up to three magic circles slightly above the player,
 * then Start, run as a coroutine, spawns projectiles 0.2 s apart at one fixed point below this
 * object. The first and third projectiles use GranStream1_Prefab and the second uses
 * GranStream2_Prefab. Each gets the player's str and matk, read once at the start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_GranStream_Controll : MonoBehaviour {

	//bullet
	public GameObject GranStream1_Prefab;
	public GameObject GranStream2_Prefab;

	//user defined parameter
	public float mg_GenerateHeight = 0.13f; //Generate Height
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public GameObject magicCircle3;
	public float mgc_GenerateHeight = 0.13f; //Generate Height

	//cashing
	public GameObject player_cash; //Player Object cash
	public n_AttackTrigger attackTrigger_cash; //Attack Trigger Component Cash
	
	IEnumerator Start()
	{
		//cashing
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));

		//get param from player state
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;

		//magic circle
		//generate circle effect
		Vector3 magicCircle_Pos = player_cash.transform.position;
		// The circles are anchored to the player and raised. The projectiles are anchored to this
		// object and lowered by mg_GenerateHeight, so the two heights are tuned separately.
		magicCircle_Pos.y += mgc_GenerateHeight;
		if (magicCircle1) Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		if (magicCircle2) Instantiate(magicCircle2, magicCircle_Pos, transform.rotation);
		if (magicCircle3) Instantiate(magicCircle3, magicCircle_Pos, transform.rotation);
		
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;

		//---------- GranStream01 ---------- 
		Vector3 pos1 = transform.position;
		// pos1 is computed once and reused, so all three projectiles appear at the same spot even
		// if this object moves during the waits.
		pos1.y -= mg_GenerateHeight;
		bulletShootout_1 = (GameObject)Instantiate(GranStream1_Prefab, pos1, transform.rotation);
		((n_BulletStatus)(bulletShootout_1.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		//wait (indicate effect)
		yield return new WaitForSeconds(0.2f);

		//---------- GranStream02 ---------- 
		bulletShootout_2 = (GameObject)Instantiate(GranStream2_Prefab, pos1, transform.rotation);
		((n_BulletStatus)(bulletShootout_2.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		//wait (indicate effect)
		yield return new WaitForSeconds(0.2f);

		//---------- GranStream03---------- 
		bulletShootout_3 = (GameObject)Instantiate(GranStream1_Prefab, pos1, transform.rotation);
		((n_BulletStatus)(bulletShootout_3.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");

		//----------------------------------
	}
}
