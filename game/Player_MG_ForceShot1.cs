/*
 * A projectile that removes itself after about two seconds or on its first trigger contact. Any
 * contact spawns the explosion, but only objects tagged Enemy take damage.
 */
using UnityEngine;
using System;

using B = Boo.Lang.Runtime.RuntimeServices;

using U = UnityEngine.Object;

using O = System.Object;



[System.Serializable] public class Player_MG_ForceShot1 : MonoBehaviour {

public GameObject ExplosionEffectForceShot1;
public float DamageForceShot1 = 200;
public float timerDelete;

public void FixedUpdate()
{
	// Counts up by the frame step. With 0.02 s steps, it passes 2 after 101 steps.
	timerDelete += Time.deltaTime;
	if(timerDelete >2)
		Destroy(this.gameObject);
}

public void OnTriggerEnter (Collider other) {
	Instantiate(ExplosionEffectForceShot1, transform.position, transform.rotation);
	if(other.gameObject.tag == "Enemy")
		other.gameObject.SendMessage ("ApplyDamage", DamageForceShot1);
	Destroy(this.gameObject);
}

public void Main()
{
}

}
