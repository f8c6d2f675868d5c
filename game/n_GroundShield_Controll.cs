/*
 * Casts a ground shield. Start removes any shields already present, spawns up to three magic
 * circles, then places two shield objects above the player. Removal happens before spawning, so
 * the tag search cannot catch the new shields.
 */
using UnityEngine;

[System.Serializable]
public class n_GroundShield_Controll : MonoBehaviour {
	
	//bullet
	public GameObject GroundShield1_Prefab;
	public GameObject GroundShield2_Prefab;
	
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
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));
		
		//get param from player state
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;

		GameObject[] shield = new GameObject[2];

		//覆い被さっている場合は前のを削除する
		if (GameObject.FindGameObjectWithTag("shield"))
		{
			// The search result replaces the two-element array allocated above, and its length is
			// the number of tagged objects found.
			shield = GameObject.FindGameObjectsWithTag("shield");

			for (int i = 0; i < shield.Length; i++)
			{
				((n_DestroyGameObgect)shield[i].GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject();
			}
		}
		
		//magic circle
		//generate circle effect
		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y += mgc_GenerateHeight;
		if (magicCircle1) Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		if (magicCircle2) Instantiate(magicCircle2, magicCircle_Pos, transform.rotation);
		if (magicCircle3) Instantiate(magicCircle3, magicCircle_Pos, transform.rotation);

		//Shield
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;

		//---------- GroundShield ---------- 
		//高さ調整
		Vector3 pos = player_cash.transform.position;
		pos.y += mg_GenerateHeight;

		// Unlike the attack spells, the shields get no Setting call with str or matk. Both shields
		// share one position and this object's rotation.
		bulletShootout_1 = (GameObject)Instantiate(GroundShield1_Prefab, pos, transform.rotation);

		bulletShootout_2 = (GameObject)Instantiate(GroundShield2_Prefab, pos, transform.rotation);
		
		//-------------------------------
	}
}
