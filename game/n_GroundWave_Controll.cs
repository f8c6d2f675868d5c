/*
 * Casts a two-hit ground wave. It reads the player's str and matk from n_AttackTrigger and places
 * up to two magic circles at the player's feet. It then spawns an effect, a visual wave and a
 * damaging collider wave at this object's position, and repeats all three 0.4 seconds later. Both
 * collider waves get the stats that were read once before the wait.
 */
using UnityEngine;
using System.Collections;

public class n_GroundWave_Controll : MonoBehaviour
{
    public  GameObject  GroundWave_Prefab;
    public  GameObject  GroundWave_Collider_Prefab;

    public  GameObject  effectGenerate;
    public  GameObject  magicCircle1;
    public  GameObject  magicCircle2;

    public  float   mgc_GenerateHeight = 0.13f; 
                    
    public  GameObject          player_cash;
    public  n_AttackTrigger     attackTrigger_cash;
    
    IEnumerator Start ()
    {
        // An object tagged Player that has n_AttackTrigger is required, or the GetComponent call
        // or the field read below throws.
        player_cash = GameObject.FindGameObjectWithTag("Player");
        attackTrigger_cash = player_cash.GetComponent<n_AttackTrigger>();

        int str_cash = attackTrigger_cash.str;
        int matk_cash = attackTrigger_cash.matk;

        var magicCircle_Pos = GameObject.FindGameObjectWithTag("Player").transform.position;
        // The circles sit mgc_GenerateHeight above the player, so a player at y 0 gives circles at
        // y 0.13 with the default.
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

        GameObject bulletShootout_1 = null;
        GameObject bulletShootout_2 = null;

        Vector3 pos1 = transform.position;

        if(effectGenerate){
            Instantiate (effectGenerate, pos1, transform.rotation);
        }

        Instantiate (GroundWave_Prefab, pos1, transform.rotation);
        bulletShootout_1 = (GameObject)Instantiate(GroundWave_Collider_Prefab, pos1, transform.rotation);
        // The collider prefab must carry n_BulletStatus, which receives the stats and the Player
        // tag here.
        bulletShootout_1.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");

        yield return new WaitForSeconds(0.4f);

        Vector3 pos2 = transform.position;

        if(effectGenerate){
            Instantiate (effectGenerate, pos2, transform.rotation);
        }
        Instantiate (GroundWave_Prefab, pos2, transform.rotation);
        bulletShootout_2 = (GameObject)Instantiate(GroundWave_Collider_Prefab, pos2, transform.rotation);
        bulletShootout_2.GetComponent<n_BulletStatus>().Setting(str_cash, matk_cash, "Player");

    }
}
