/*
 * Spawns the three prefabs in magicPrefab at this object's position and rotation, and gives each
 * one this object's attack values. It reads those values from its own BulletStatus after a short
 * wait, so values assigned during that wait are the ones passed on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class n_D2_TypeShot_Controll : MonoBehaviour {
    /// <summary>
    /// Every one of the three slots must be filled with a prefab that has a BulletStatus.
    /// </summary>
    public GameObject[] magicPrefab=new GameObject[3];
    public BulletStatus bulletStatus_cash;
    private int str_cash;
    private int matk_cash;

	//Initialize 
	public virtual IEnumerator Start (){
        bulletStatus_cash=(BulletStatus)GetComponent(typeof(BulletStatus));
        // The cached stats are read only after this delay, not when the coroutine begins.
        yield return new WaitForSeconds(0.02f);
        str_cash=bulletStatus_cash.atk_copy;
        matk_cash=bulletStatus_cash.matk_copy;
        GameObject bullet1  = null;
        GameObject bullet2=null;
        GameObject bullet3=null;
        // All three spawn at the same spot; any spread comes from the prefabs themselves.
        bullet1=(GameObject) Instantiate(magicPrefab[0],transform.position,transform.rotation);
        bullet1.GetComponent<BulletStatus>().atk_copy=str_cash;
        bullet1.GetComponent<BulletStatus>().matk_copy=matk_cash;

        bullet2=(GameObject) Instantiate(magicPrefab[1],transform.position,transform.rotation);
        bullet2.GetComponent<BulletStatus>().atk_copy=str_cash;
        bullet2.GetComponent<BulletStatus>().matk_copy=matk_cash;
        
        bullet3=(GameObject) Instantiate(magicPrefab[2],transform.position,transform.rotation);
        bullet3.GetComponent<BulletStatus>().atk_copy=str_cash;
        bullet3.GetComponent<BulletStatus>().matk_copy=matk_cash;
    }

    public virtual void  Main (){}
}
