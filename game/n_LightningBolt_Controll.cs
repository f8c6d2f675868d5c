using UnityEngine;
using System.Collections;
using Boo.Lang;
[System.Serializable]
public class n_LightningBolt_Controll : MonoBehaviour
{
	/// <summary>
	/// Start reads only slots 0 to 3 of this array, one per bolt, so those four must be assigned in
	/// the Inspector.
	/// </summary>
	public GameObject[] magicPrefab= new GameObject[8];
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public GameObject magicCircle3;
	public GameObject magicCircle4;
	/// <summary>
	/// Height added to the player's y for the circles; a player at y = 1.0 gets circles at 1.13.
	/// </summary>
	public float mgc_GenerateHeight = 0.13f;

	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;

	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so the four bolts appear at
	/// about 0, 0.2, 0.4 and 0.6 seconds.
	/// </summary>
	public System.Collections.IEnumerator Start()
	{
		// Needs an object tagged "Player" that carries n_AttackTrigger.
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger) player_cash.GetComponent(typeof(n_AttackTrigger));
		// The stats are read once, so every bolt uses the values from cast time.
		var str_cash = attackTrigger_cash.str;
		var matk_cash = attackTrigger_cash.matk;
		// The circles follow the player's position, but the bolts spawn at this object's
		// transform.
		var magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y = magicCircle_Pos.y + mgc_GenerateHeight;
		
		Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		Instantiate(magicCircle3, magicCircle_Pos, transform.rotation);

		GameObject bulletShootout_1 = null;
		GameObject bulletShootout_2 = null;
		GameObject bulletShootout_3 = null;
		GameObject bulletShootout_4 = null;
		
		bulletShootout_1 = (GameObject) Instantiate(magicPrefab[0], transform.position, transform.rotation);
		((n_BulletStatus)bulletShootout_1.GetComponent(typeof(n_BulletStatus))).Setting(str_cash,matk_cash, "Player");
		yield return new WaitForSeconds(0.2f);
		
		bulletShootout_2 = (GameObject) Instantiate(magicPrefab[1], transform.position, transform.rotation);
		((n_BulletStatus)bulletShootout_2.GetComponent(typeof(n_BulletStatus))).Setting(str_cash,matk_cash, "Player");
		yield return new WaitForSeconds(0.2f);
		
		bulletShootout_3 = (GameObject) Instantiate(magicPrefab[2], transform.position, transform.rotation);
		((n_BulletStatus)bulletShootout_3.GetComponent(typeof(n_BulletStatus))).Setting(str_cash,matk_cash, "Player");
		yield return new WaitForSeconds(0.2f);
		
		// The last bolt has no wait after it, so the coroutine ends right after it is set up.
		bulletShootout_4 = (GameObject) Instantiate(magicPrefab[3], transform.position, transform.rotation);
		((n_BulletStatus)bulletShootout_4.GetComponent(typeof(n_BulletStatus))).Setting(str_cash,matk_cash, "Player");
	}
}
