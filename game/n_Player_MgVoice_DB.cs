using System;

using UnityEngine;
/// <summary>
/// The magic voices for one attribute, split into spell levels 1 to 3.
/// </summary>
[System.Serializable]
public class PLAYER_MG_VOICE_DB
{

     public String MgAttribute;// 이름: MgAttribute , 자료타입: String  
     public AudioClip[] vo_MgLv1;// 이름: MgLv1st , 자료타입: AudioClip 배열
     public AudioClip[] vo_MgLv2;// 이름: MgLv2nd , 자료타입: AudioClip 배열
     public AudioClip[] vo_MgLv3;// 이름: MgLv3rd , 자료타입: AudioClip 배열
    public PLAYER_MG_VOICE_DB()
     {
         vo_MgLv1 = new AudioClip[0];
         vo_MgLv2 = new AudioClip[0];
         vo_MgLv3 = new AudioClip[0];
     }
        
}
[System.Serializable]
public class n_Player_MgVoice_DB : MonoBehaviour
{
    public PLAYER_MG_VOICE_DB[] player_MgVoice_DB;
    public n_Player_MgVoice_DB()
    {
        // There are six attribute slots, and every element is null until it is set in the prefab.
        player_MgVoice_DB = new PLAYER_MG_VOICE_DB[6];
    }
    // Use this for initialization  
public void Main ()
  {
  }
}
