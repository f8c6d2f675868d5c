using System;

using UnityEngine;

/// <summary>
/// One character's combat voices and sound effects. The arrays start empty so that an unfilled set
/// has Length 0 instead of being null.
/// </summary>
[System.Serializable]
public class n_Player_AtkVoice_DB : MonoBehaviour
{
    // 음성정보
    public AudioClip[] vo_FDash;  // 이름: FDash , 자료타입: AudioClip 배열
    public AudioClip[] vo_SDash;  // 이름: SDash , 자료타입: AudioClip 배열
    public AudioClip[] vo_Atk1st;  // 이름: Atk1st , 자료타입: AudioClip 배열
    public AudioClip[] vo_Atk2nd;  // 이름: Atk2nd , 자료타입: AudioClip 배열
    public AudioClip[] vo_Atk3rd; // 이름: Atk3rd, 자료타입: AudioClip 배열
    /// <summary>
    /// vo_StyleChange is not initialized in the constructor, unlike the other voice arrays.
    /// </summary>
    public AudioClip[] vo_StyleChange;   // 이름: StyleChange , 자료타입: AudioClip 배열
    public AudioClip[] vo_Damage; // 이름: Damage , 자료타입: AudioClip 배열
    public AudioClip[] vo_Death; // 이름: Death, 자료타입: AudioClip 배열

    // 전투 SE
    public AudioClip[] SE_atk;// 이름: SE_atk , 자료타입: AudioClip 배열
    /// <summary>
    /// These are per-attack delays, presumably paired with SE_atk; the pairing is not enforced, so
    /// the two lengths can differ.
    /// </summary>
    public  Single[] atk_Delay;
    public AudioClip SE_dash; // 이름: SE_dash , 자료타입: AudioClip
    public AudioClip SE_Fdash; // 이름: SE_Fdash , 자료타입: AudioClip
    public AudioClip SE_BattleChange; // 이름: SE_BattleChange , 자료타입: AudioClip  
    public AudioClip[] SE_HitAtk;// 이름: SE_HitAtk , 자료타입: AudioClip 배열
    public AudioClip SE_Hit_FDash; // 이름: SE_Hit_FDash , 자료타입: AudioClip  
    public AudioClip[] SE_FootStep; // 이름: SE_FootStep , 자료타입: AudioClip 배열  
 
    public n_Player_AtkVoice_DB()
    {
        vo_FDash = new AudioClip[0];
        vo_SDash = new AudioClip[0];
        vo_Atk1st = new AudioClip[0];
        vo_Atk2nd = new AudioClip[0];
        vo_Atk3rd = new AudioClip[0];
        vo_Damage = new AudioClip[0];
        vo_Death = new AudioClip[0];

        // 전투 SE
        SE_atk = new AudioClip[0];
        atk_Delay = new float[0];
        SE_HitAtk = new AudioClip[0];
        SE_FootStep = new AudioClip[0];
    }

    	  // Use this for initialization
public void Main ()
  {
  }
}
