/*
 * Spawns a timed burst of player-owned projectiles around this object. Awake reorders the entries
 * of mgBulletPos_Slot. The Start coroutine then uses them as indices into the position table of an
 * n_Bullet_GeneratePosition_DB read from a prefab. Start fires ragnaBlust[0] at this object's
 * position, then every 0.1 seconds spawns a pair of randomly chosen ragnaBlust prefabs, four
 * times, for nine projectiles in all. Each pair sits at this object's position plus random x and y
 * offsets inside table ranges picked from the shuffled slots, and every projectile gets the
 * player's str and matk as read once when Start begins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class n_RagnaBlust_Controll : MonoBehaviour
{
	/// <summary>
	/// Projectile prefabs. Index 0 is always the opening shot, and every later shot picks any entry
	/// with equal chance, so a null entry would make that Instantiate call fail.
	/// </summary>
	public GameObject[] ragnaBlust = new GameObject[3];
	/// <summary>
	/// Indices into bullet_Generate_DB, one per wave. Awake only reorders these values and never
	/// changes them, so each value set here must be a valid index into that table.
	/// </summary>
	public int[] mgBulletPos_Slot = new int[4];
	public GameObject effectGenerate;
	/// <summary>
	/// The table component is read from this prefab in Start and cached in MgBullet_GeneratePos_DB,
	/// replacing any value set on that field.
	/// </summary>
	public GameObject MgBullet_GeneratePos_DB_Prefab;
	public n_Bullet_GeneratePosition_DB MgBullet_GeneratePos_DB;
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	/// <summary>
	/// Added to the player's y position to place the magic circles.
	/// </summary>
	public float mgc_GenerateHeight = 0.13f;
	/// <summary>
	/// Both caches are overwritten in Start from the object tagged Player.
	/// </summary>
	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;

	public virtual void Awake()
	{
		// Swaps each position i with a random position from the whole array; integer Random.Range
		// excludes its max, giving 0 to Length-1. Since only swaps happen, the result holds the
		// same values in a new order. Doing this in Awake sets the order before Start reads it.
		int i = 0;
		for (i = 0; i < ((Array)mgBulletPos_Slot).Length; i++)
		{
			int k = mgBulletPos_Slot[i];
			int swapIndex = UnityEngine.Random.Range(0, ((Array)mgBulletPos_Slot).Length);
			mgBulletPos_Slot[i] = mgBulletPos_Slot[swapIndex];
			mgBulletPos_Slot[swapIndex] = k;
		}
	}

	public virtual IEnumerator Start()
	{
		// Runs as a coroutine: each yield pauses for 0.1 s of scaled time, so the four waves land
		// about 0.1, 0.2, 0.3 and 0.4 s after the first shot.
		MgBullet_GeneratePos_DB = MgBullet_GeneratePos_DB_Prefab.GetComponent<n_Bullet_GeneratePosition_DB>();
		// If no object carries the Player tag, or it lacks n_AttackTrigger, these lines throw and
		// no projectile is spawned.
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = player_cash.GetComponent<n_AttackTrigger>();
		// Stats are captured once, so changes to the player's str or matk during the burst don't
		// reach later projectiles.
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;
		Vector3 magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y += mgc_GenerateHeight;
		// Each circle is optional and an unassigned prefab is skipped. Both are placed at the
		// player's position raised by mgc_GenerateHeight but use this object's rotation.
		if ((bool)(UnityEngine.Object)magicCircle1)
		{
			UnityEngine.Object.Instantiate(magicCircle1, magicCircle_Pos, base.transform.rotation);
		}
		if ((bool)(UnityEngine.Object)magicCircle2)
		{
			UnityEngine.Object.Instantiate(magicCircle2, magicCircle_Pos, base.transform.rotation);
		}
		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		GameObject bulletShootout_5 = null;
		GameObject bulletShootout_6 = null;
		GameObject bulletShootout_7 = null;
		GameObject bulletShootout_8 = null;
		GameObject bulletShootout_9 = null;
		// Opening shot: always ragnaBlust[0], with no offset.
		bulletShootout_1 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[0], base.transform.position, base.transform.rotation);
		bulletShootout_1.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds(0.1f);
		int randomIndex = 0;
		Vector3 pos1_1 = base.transform.position;
		Vector3 pos1_2 = base.transform.position;
		// The first shot of wave one uses the range at index mgBulletPos_Slot[0]; float
		// Random.Range returns a value between min and max inclusive.
		pos1_1.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].x_max);
		pos1_1.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[0]].y_max);
		// The second shot's range depends on the first slot's value: 0 takes the entry at
		// mgBulletPos_Slot[2], 1 the entry at mgBulletPos_Slot[3], 2 fixed entry 0, and any other
		// value fixed entry 1. Example: with slots [2,0,3,1], slot[0] is 2, so pos1_1 draws from
		// entry 2 and pos1_2 from entry 0.
		if (mgBulletPos_Slot[0] == 0)
		{
			pos1_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
			pos1_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		}
		else if (mgBulletPos_Slot[0] == 1)
		{
			pos1_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_max);
			pos1_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_max);
		}
		else if (mgBulletPos_Slot[0] == 2)
		{
			pos1_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_max);
			pos1_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_max);
		}
		else
		{
			pos1_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_max);
			pos1_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_max);
		}
		// With three prefabs this yields 0, 1 or 2. Each shot draws its own index, so both shots
		// of a pair can use the same prefab.
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_2 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos1_1, base.transform.rotation);
		// Every projectile gets the captured stats and the tag string Player.
		bulletShootout_2.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_3 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos1_2, base.transform.rotation);
		bulletShootout_3.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds(0.1f);
		Vector3 pos2_1 = base.transform.position;
		Vector3 pos2_2 = base.transform.position;
		// Wave two keys off mgBulletPos_Slot[1] with the same mapping. With slots [2,0,3,1],
		// slot[1] is 0, so pos2_1 draws from entry 0 and pos2_2 from the entry at
		// mgBulletPos_Slot[2], which is 3.
		pos2_1.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].x_max);
		pos2_1.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[1]].y_max);
		if (mgBulletPos_Slot[1] == 0)
		{
			pos2_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
			pos2_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		}
		else if (mgBulletPos_Slot[1] == 1)
		{
			pos2_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_max);
			pos2_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_max);
		}
		else if (mgBulletPos_Slot[1] == 2)
		{
			pos2_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_max);
			pos2_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_max);
		}
		else
		{
			pos2_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_max);
			pos2_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_max);
		}
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_4 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos2_1, base.transform.rotation);
		bulletShootout_4.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_5 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos2_2, base.transform.rotation);
		bulletShootout_5.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds(0.1f);
		Vector3 pos3_1 = base.transform.position;
		Vector3 pos3_2 = base.transform.position;
		pos3_1.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
		pos3_1.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		// Wave three follows the wave-one mapping except that a value of 0 takes the entry at
		// mgBulletPos_Slot[2], the same range pos3_1 used, so both shots of the pair then come
		// from one region.
		if (mgBulletPos_Slot[2] == 0)
		{
			pos3_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
			pos3_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		}
		else if (mgBulletPos_Slot[2] == 1)
		{
			pos3_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_max);
			pos3_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_max);
		}
		else if (mgBulletPos_Slot[2] == 2)
		{
			pos3_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_max);
			pos3_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_max);
		}
		else
		{
			pos3_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_max);
			pos3_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_max);
		}
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_6 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos3_1, base.transform.rotation);
		bulletShootout_6.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_7 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos3_2, base.transform.rotation);
		bulletShootout_7.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		yield return new WaitForSeconds(0.1f);
		Vector3 pos4_1 = base.transform.position;
		Vector3 pos4_2 = base.transform.position;
		pos4_1.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_max);
		pos4_1.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_max);
		// In wave four a value of 1 takes the entry at mgBulletPos_Slot[3], again the range pos4_1
		// used; the other values follow the wave-one mapping.
		if (mgBulletPos_Slot[3] == 0)
		{
			pos4_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].x_max);
			pos4_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[2]].y_max);
		}
		else if (mgBulletPos_Slot[3] == 1)
		{
			pos4_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].x_max);
			pos4_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[mgBulletPos_Slot[3]].y_max);
		}
		else if (mgBulletPos_Slot[3] == 2)
		{
			pos4_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].x_max);
			pos4_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[0].y_max);
		}
		else
		{
			pos4_2.x += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].x_max);
			pos4_2.y += UnityEngine.Random.Range(MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_min, MgBullet_GeneratePos_DB.bullet_Generate_DB[1].y_max);
		}
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		bulletShootout_8 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos4_1, base.transform.rotation);
		bulletShootout_8.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
		randomIndex = UnityEngine.Random.Range(0, ((Array)ragnaBlust).Length);
		// Last projectile. The coroutine ends after this call, and the component does no further
		// spawning.
		bulletShootout_9 = (GameObject)UnityEngine.Object.Instantiate(ragnaBlust[randomIndex], pos4_2, base.transform.rotation);
		bulletShootout_9.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
	}

	public virtual void Main()
	{
	}
}
