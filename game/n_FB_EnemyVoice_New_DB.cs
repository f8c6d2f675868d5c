/*
 * Voice clips for a single enemy as a component, using the same grouping plus a single footstep
 * clip. The constructor empties each list but leaves the footstep clip null.
 */
using System;

using UnityEngine;
[System.Serializable]
public class n_FB_EnemyVoice_New_DB : MonoBehaviour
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

    // foot sound 
    public AudioClip voE_FootSound;
    public n_FB_EnemyVoice_New_DB()
    {
        voE_Atk1 = new AudioClip[0];
        voE_MgAtk1 = new AudioClip[0];
        voE_MgAtk2 = new AudioClip[0];
        voE_Damage = new AudioClip[0];
        voE_Death = new AudioClip[0];

    }	  
public void Main ()
  {
  }
}
