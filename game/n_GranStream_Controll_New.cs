/*
 * Single-shot version of the ground stream cast. Start runs without waiting: it spawns up to three
 * magic circles above the player and one GranStream1_Prefab projectile below this object, set up
 * with the player's current str and matk.
 */
using UnityEngine;

[System.Serializable]
public class n_GranStream_Controll_New : MonoBehaviour {
	
	//bullet
	public GameObject GranStream1_Prefab;
	
	//user defined parameter
	public float mg_GenerateHeight = 0.13f; //Generate Height
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public GameObject magicCircle3;
	public float mgc_GenerateHeight = 0.13f; //Generate Height
	
	//cashing
	public GameObject player_cash; //Player Object cash
	public n_AttackTrigger attackTrigger_cash; //Attack Trigger Component Cash
	
	void Start()
	{
		//cashing
		player_cash = GameObject.FindGameObjectWithTag("Player");
		// This needs an object tagged Player that has an n_AttackTrigger component. If either is
		// absent, a following dereference throws and nothing is spawned.
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));
		
		//get param from player state
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;
		
		//magic circle
		//generate circle effect
		Vector3 magicCircle_Pos = player_cash.transform.position;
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
		// Subtracting mg_GenerateHeight places the projectile below this object, 0.13 units lower
		// with the default value.
		pos1.y -= mg_GenerateHeight;
		bulletShootout_1 = (GameObject)Instantiate(GranStream1_Prefab, pos1, transform.rotation);
		((n_BulletStatus)(bulletShootout_1.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		
		
		//-------------------------------
	}
}
