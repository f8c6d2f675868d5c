/*
 * Money pickup that may expire after duration seconds. When the Player enters its trigger, it
 * plays a pickup sound, rolls an amount, shows it through a spawned notice, credits the inventory
 * and destroys itself.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class n_AddCash : MonoBehaviour
{
	public int cashMin = 10;
	public int cashMax = 50;
	public int baseCash = 50;
	public float duration = 30;
	public GameObject DispItem_Prefab;
	public GameObject DispItem_temp;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	public virtual void Start()
	{
		Cash_SE_AudioSystem();
		// Only a positive duration schedules expiry; zero or less keeps the pickup until it is
		// collected.
		if (!(0 >= duration))
		{
			UnityEngine.Object.Destroy(gameObject, duration);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.take_DropMoney);
			// The int Random.Range excludes the maximum, so the defaults roll 10 to 49, and with
			// baseCash 50 the credited total is 60 to 99.
			int randCash = UnityEngine.Random.Range(cashMin, cashMax);
			DispItem_temp = (GameObject)UnityEngine.Object.Instantiate(DispItem_Prefab);
			((n_Disp_AddCash)DispItem_temp.GetComponent(typeof(n_Disp_AddCash))).addCash_copy = (baseCash + randCash);
			((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).Add_Money((baseCash + randCash));
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
