/*
 * Serializable win-voice lists: each entry pairs a name with clips, and the component holds an
 * array of entries.
 */
using System;

using UnityEngine;

[System.Serializable]
public class WIN_VOICE
{
	  public String name;
	  public AudioClip[] vo_Win;
          public WIN_VOICE(){
          vo_Win = new AudioClip[0];
          }
}
[System.Serializable]
public class n_FB_ALL_WinVoice_DB : MonoBehaviour
{
	  public WIN_VOICE[] FB_Win_Voice;
          public n_FB_ALL_WinVoice_DB(){
          FB_Win_Voice = new  WIN_VOICE[ 10];
          }
	
public void Main ()
  {
  }
}
