/*
 * Casts three frost projectiles from this object's position, 0.3 s apart, each moved by a random
 * offset inside a region taken from a position table. Awake shuffles the slot indices before Start
 * runs, so the order in which table regions are used changes from cast to cast. Start runs as a
 * coroutine: it reads the player's str and matk once, spawns the magic circles above the player,
 * then spawns each projectile and configures it with those stats.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_FreezeShot_Controll : MonoBehaviour {

	//Bullet
	public int[] mgBulletPos_Slot = new int[4];
	public GameObject FreezeShot_Prefab;

	//generate effect
	public GameObject effectGenerate;
	
	//generate Position
	public GameObject MgBullet_GeneratePos_DB_Prefab;
	/// <summary>
	/// Start fills this from MgBullet_GeneratePos_DB_Prefab's component and overwrites any value
	/// set in the inspector.
	/// </summary>
	public n_Bullet_GeneratePosition_DB MgBullet_GeneratePos_DB;
	
	//user defined parameter
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f; //Generate Height
	
	//cashing
	public GameObject player_cash; //Player Object cach
	public n_AttackTrigger attackTrigger_cash; //Attack Trigger Component Cash
	
	void Awake()
	{
		//random target
		for (int i = 0; i < mgBulletPos_Slot.Length; i++)
		{
			int tmp = mgBulletPos_Slot[i];
			// Each slot is swapped with a randomly chosen slot. The integer Random.Range excludes
			// its maximum, so randomIndex lies in 0..Length-1, which is 0..3 for four slots.
			int randomIndex = Random.Range(0, mgBulletPos_Slot.Length);
			mgBulletPos_Slot[i] = mgBulletPos_Slot[randomIndex];
			mgBulletPos_Slot[randomIndex] = tmp;
		}
	}
	
	IEnumerator Start()
	{
		//getscript from Prefab
		MgBullet_GeneratePos_DB = (n_Bullet_GeneratePosition_DB)MgBullet_GeneratePos_DB_Prefab.GetComponent(typeof(n_Bullet_GeneratePosition_DB));
		
		//cashing
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));
		
		//get param from player state
		int str_cash = attackTrigger_cash.str;
		// The stats are read once here, so every projectile of this cast carries the player's
		// values at the start of the cast, even if they change during the waits.
		int matk_cash = attackTrigger_cash.matk;
		
		//generate circle effect
		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y += mgc_GenerateHeight;
		if (magicCircle1) Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		if (magicCircle2) Instantiate(magicCircle2, magicCircle_Pos, transform.rotation);

		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;

		//---------- bulletShootOut 01 ---------- 
		Vector3 pos1 = transform.position;
		// Offsets are drawn between the region's float min and max, both inclusive. A region with
		// x_min -0.5 and x_max 0.5 places the shot up to half a unit either side of this object.
		pos1.x += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_max);
		pos1.y += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_max);
		if (effectGenerate) Instantiate(effectGenerate, pos1, transform.rotation);
		bulletShootout_1 = (GameObject)Instantiate(FreezeShot_Prefab, pos1, transform.rotation);
		//パラメータ設定
		((n_BulletStatus)(bulletShootout_1.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		//wait (indicate effect)
		yield return new WaitForSeconds(0.3f);

		//---------- bulletShootOut 02 ----------
		Vector3 pos2 = transform.position;
		// The base position is read again after the wait, so if this object has moved, the second
		// shot follows it.
		pos2.x += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_max);
		pos2.y += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_max);
		if (effectGenerate) Instantiate(effectGenerate, pos2, transform.rotation);
		bulletShootout_2 = (GameObject)Instantiate(FreezeShot_Prefab, pos2, transform.rotation);
		//パラメータ設定
		((n_BulletStatus)(bulletShootout_2.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		
		//wait (indicate effect)
		yield return new WaitForSeconds(0.3f);
		
		//----------- bulletShootOut 03 ---------- 
		Vector3 pos3 = transform.position;
		pos3.x += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
		pos3.y += Random.Range(
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min,
			MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		if (effectGenerate) Instantiate(effectGenerate, pos3, transform.rotation);
		bulletShootout_3 = (GameObject)Instantiate(FreezeShot_Prefab, pos3, transform.rotation);
		//パラメータ設定
		((n_BulletStatus)(bulletShootout_3.GetComponent(typeof(n_BulletStatus)))).Setting(str_cash, matk_cash, "Player");
		
		//----------------------------------
	}
}
