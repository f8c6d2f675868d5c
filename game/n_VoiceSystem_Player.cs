/*
 * Holds the current character's instantiated attack and magic voice objects and their cached
 * database components, which the voice database selection methods fill in.
 */
using System;

using UnityEngine;
[System.Serializable]
public class n_VoiceSystem_Player : MonoBehaviour
{
   //Voice_DB Prefab memory connect
   // Attack 
     public GameObject cuPlayer_AthVoiceDB_Prefab;
     public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
    // Magic
     public GameObject cuPlayer_MgVoiceDB_Prefab;
     public n_Player_MgVoice_DB player_MgVoice_DB_cash;
    public void Main ()
  {
  }
}
