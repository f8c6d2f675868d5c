/*
 * Casts a three-part spell at the player's feet. Start captures the player's str and matk and
 * places the optional magic circles, raised by mgc_GenerateHeight. It then spawns the three
 * prefabs at one point lowered by magicGeneHeight, at 0, 0.2 and 0.4 seconds. Each prefab is set
 * up through n_BulletStatus.Setting with the player tag.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class n_TornadeWall_Controll : MonoBehaviour
{
	
	public GameObject   magic1_Prefab;
	public GameObject   magic2_Prefab;
	public GameObject   magic3_Prefab;
	
	public float magicGeneHeight = 0.13f;
	
	public GameObject   effectGenerate;
	
	public GameObject   magicCircle1;
	public GameObject   magicCircle2;
	
	public float mgc_GenerateHeight = 0.13f;

	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;
	
	public virtual  IEnumerator Start()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;


		// Positions are taken from the player once, so later waves spawn where the player stood at
		// cast time, using this object's rotation.
		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y = magicCircle_Pos.y + mgc_GenerateHeight;
		// The circles are optional and an unassigned one is skipped. The three magic prefabs are
		// required and must carry n_BulletStatus.
		if ((bool)magicCircle1)
			Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		if ((bool)magicCircle2)
			Instantiate(magicCircle2, magicCircle_Pos, transform.rotation);
		
		Vector3 magicGenerate_Pos = player_cash.transform.position;
		magicGenerate_Pos.y = magicGenerate_Pos.y - magicGeneHeight;
		
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		
		bulletShootout_1 = (GameObject)Instantiate(magic1_Prefab, magicGenerate_Pos, transform.rotation);

		((n_BulletStatus)bulletShootout_1.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");

		yield return new WaitForSeconds(0.2f);
		bulletShootout_2 = (GameObject)Instantiate(magic2_Prefab, magicGenerate_Pos, transform.rotation);
		((n_BulletStatus)bulletShootout_2.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
		
		yield return new WaitForSeconds(0.2f);
		bulletShootout_3 = (GameObject)Instantiate(magic3_Prefab, magicGenerate_Pos, transform.rotation);
		((n_BulletStatus)bulletShootout_3.GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
	}
	public virtual void Main(){}
}
