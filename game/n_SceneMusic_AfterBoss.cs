/*
 * Changes this object's music after a boss fight, reading each clip from the object tagged
 * BGM_Data at the moment of the call. The high-rank win path stops the current music, plays a
 * lead-in clip once, and then, after delayTime_WinBGM seconds, calls AfterBoss_MusicChange to set
 * and play the win track. The lose path swaps straight to the lose track.
 */
using UnityEngine;
using System.Collections;

public class n_SceneMusic_AfterBoss : MonoBehaviour {
	public AudioSource audioSource_cash;
	
	public float delayTime_WinBGM = 5.5f;
	
	// Use this for initialization
	void Start () {
		audioSource_cash = GetComponent("AudioSource") as AudioSource;
	}
    
    public void HighRank_AddPre_AfterBoss_MusicChange () {
        StartCoroutine(AddPre_AfterBoss_MusicChange());   
    }
    
    public IEnumerator AddPre_AfterBoss_MusicChange () {      
        audioSource_cash.audio.Stop ();
		UnityEngine.AudioClip pre_BGM = (GameObject.FindGameObjectWithTag ("BGM_Data").GetComponent("n_BGM_Ready_FieldBoss_DB") as n_BGM_Ready_FieldBoss_DB).bgm_Pre_BossWin;
        audioSource_cash.audio.PlayOneShot (pre_BGM);
        
        yield return new WaitForSeconds (delayTime_WinBGM);
        AfterBoss_MusicChange ();
    }
	
	public void AfterBoss_MusicChange () {
		audioSource_cash.clip = (GameObject.FindGameObjectWithTag ("BGM_Data").GetComponent ("n_BGM_Ready_FieldBoss_DB") as n_BGM_Ready_FieldBoss_DB).bgm_BossWin;
		audioSource_cash.audio.Play ();
	}
	
	public void FB_Lose_AfterBoss_MusicChange () {
		audioSource_cash.clip = (GameObject.FindGameObjectWithTag ("BGM_Data").GetComponent ("n_BGM_Ready_FieldBoss_DB") as n_BGM_Ready_FieldBoss_DB).bgm_BossLose;
		audioSource_cash.audio.Play ();
	}
}
