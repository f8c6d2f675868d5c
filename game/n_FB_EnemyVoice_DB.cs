/*
 * Per-enemy voice clips grouped by attack, magic, damage and death, stored as an array on a
 * component. Constructors start each clip list empty and the array at ten null slots until
 * serialized data replaces them.
 */
using System;

using UnityEngine;
[System.Serializable]
public class FB_ENEMY_VOICE
{
    public String FB_E_Name;  // enemy name [Atk voice와 같은스크립트상'이름'은'성'을일치해야함 ]
    public AudioClip[] voE_Atk1;
    // magic attack
    public AudioClip[] voE_MgAtk1;
    public AudioClip[] voE_MgAtk2;
    // damage voice
    public AudioClip[] voE_Damage;
    // death voice
    public AudioClip[] voE_Death;
    public FB_ENEMY_VOICE()
    {
        voE_Atk1 = new AudioClip[0];
        voE_MgAtk1 = new AudioClip[0];
        voE_MgAtk2 = new AudioClip[0];
        voE_Damage = new AudioClip[0];
        voE_Death = new AudioClip[0];

    }

}
[System.Serializable]
public class n_FB_EnemyVoice_DB : MonoBehaviour
{
    public FB_ENEMY_VOICE[] fb_EnemyVoice_DB;
   public n_FB_EnemyVoice_DB()
   {
       fb_EnemyVoice_DB = new FB_ENEMY_VOICE[10];
   }
  
public void Main ()
  {
  }
}
