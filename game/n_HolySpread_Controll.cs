/*
 * Fires a stream of holy balls. It reads the player's str and matk once and places up to two magic
 * circles just above the player. It then spawns quantityHolyBall balls at this object's position
 * and rotation, one every 0.05 seconds, and gives each ball those stats and the Player tag.
 */
using UnityEngine;
using System.Collections;

public class n_HolySpread_Controll : MonoBehaviour
{
    public  GameObject  HolyBall_Prefab;
    public  GameObject  effectGenerate;

    public  int     quantityHolyBall = 10;

    public  GameObject  magicCircle1;
    public  GameObject  magicCircle2;
    public  float   mgc_GenerateHeight = 0.13f; // 마법진 생성시 해당 오브젝트에서 얼마나 높이 만드는 값.
    
    public  GameObject          player_cash;
    public  n_AttackTrigger     attackTrigger_cash;
    
    IEnumerator Start ()
    {
        player_cash = GameObject.FindGameObjectWithTag("Player");
        attackTrigger_cash = player_cash.GetComponent<n_AttackTrigger>();

        int str_cash = attackTrigger_cash.str;
        int matk_cash = attackTrigger_cash.matk;

        var magicCircle_Pos = GameObject.FindGameObjectWithTag("Player").transform.position;
        magicCircle_Pos.y += mgc_GenerateHeight;

        if(magicCircle1)
        {
            Instantiate (magicCircle1,
                     new Vector3 (magicCircle_Pos.x, magicCircle_Pos.y, magicCircle_Pos.z),
                     transform.rotation);
        }
        if(magicCircle2)
        {
        Instantiate (magicCircle2,
                     new Vector3 (magicCircle_Pos.x, magicCircle_Pos.y, magicCircle_Pos.z),
                     transform.rotation);
        }

        // There is one slot per ball, and with quantityHolyBall at zero the loop spawns nothing.
        GameObject[] bulletShootout = new GameObject[quantityHolyBall];

        for (var i = 0; i < quantityHolyBall; i++)
        {
            bulletShootout[i] = (GameObject)Instantiate(HolyBall_Prefab, transform.position, transform.rotation);
            bulletShootout[i].GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");
            // The wait comes after each spawn, so with the default 10 balls the last one appears
            // 0.45 seconds after the first.
            yield return new WaitForSeconds(0.05f);
        }
    }
}
