/*
 * Moves a spell emitter on a diagonal worked out from its facing and drops two player bullets
 * along the way. Start captures the player's str and matk, schedules the object's own destruction
 * after duration, and computes the travel vector. It then spawns one bullet at 0.2 seconds and
 * another at 0.4 seconds, while Update moves the object each frame.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class n_RagnaShade_Generate_Side : MonoBehaviour
{
	public float Speed = 20;
	
	public Vector3      relativeDirection = Vector3.forward;
	public float        duration          = 1f;
	public string       shooterTag        = "Player";
	public GameObject   hitEffect;
	public float        distance          = 1f;
	public Vector3 absoluteDirection;
	public Transform    tempTransform;
	public Vector3		N_absoluteDirection;
	public Vector3      N_vector          = Vector3.up;
	public Vector3      skew_Vector;
	 
	public GameObject   magicPrefab;
	
	public GameObject[] bulletShootout = new GameObject[3];

	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;

	public float heightGenerate = 0.13f;

	public Vector3 downVector = Vector3.down;

	
	public virtual  IEnumerator Start()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = (n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger));
		// Stats are read once, so later changes to the player's attack values do not affect these
		// bullets.
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;


		// With a duration under 0.2 seconds the object is gone before the first spawn, and the
		// coroutine stops with it.
		Destroy();

		absoluteDirection = transform.rotation * relativeDirection;
		// Cross(up, forward) gives right, so with the defaults skew_Vector is forward plus one
		// unit right; a facing parallel to N_vector gives a zero side vector.
		N_absoluteDirection = Vector3.Cross(N_vector, absoluteDirection);
		N_absoluteDirection = N_absoluteDirection.normalized;

		// Not normalized: with the defaults its length is about 1.41, so a Speed of 20 moves about
		// 28 units per second.
		skew_Vector = absoluteDirection + N_absoluteDirection *  distance;



		//1
		yield return new WaitForSeconds(0.2f);
		// Spawned below the current position by heightGenerate along downVector, so the two
		// bullets appear at different points along the path.
		bulletShootout[0] = (GameObject)Instantiate(magicPrefab, transform.position + heightGenerate * downVector, transform.rotation);
		((n_BulletStatus)bulletShootout[0].GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");

		//2
		yield return new WaitForSeconds(0.2f);
		bulletShootout[1] = (GameObject)Instantiate(magicPrefab, transform.position + heightGenerate * downVector, transform.rotation);
		((n_BulletStatus)bulletShootout[1].GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
	}

	public virtual void Update()
	{
		transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;
	}

	public virtual void Destroy()
	{
		Destroy(gameObject, duration);
	}
	public virtual void Main(){}
}
