/*
 * Cross-fades the scene BGM on the cached AudioSource. A FadeOut call sets the direction to -1 and
 * raises musicChange_flg. Update then moves the volume each frame. Once the volume reaches zero it
 * loads a clip from the object tagged BGM_Data, plays it and turns the fade upward. When the
 * volume reaches volume_Max after that swap, every change flag and the boss clip number are reset.
 * Start must run first so the AudioSource cache exists.
 */
using UnityEngine;

[System.Serializable]
public class n_Scene_Field_MusicFadeInOut : MonoBehaviour
{
	public float fadeSpeed = 0.8f;
	/// <summary>
	/// +1 raises and -1 lowers the volume in Update, scaled by fadeSpeed per second.
	/// </summary>
	public float fadeDir_Music = 1;
	/// <summary>
	/// Working volume: Update clamps it to 0..1 and then to at most volume_Max, so the initial 1
	/// becomes 0.5 on the first fade frame.
	/// </summary>
	public float tempVolume = 1;
	
	public GameObject sceneMusicDataBase_Prefab;		// • プレハブ化したサウンドデータベースは、こちらで取得
	public n_SceneMusic_DataBase sceneMusicDataBase;
	public SceneName_Type sceneMusicName_Next;
	
	public bool musicChange_flg = false;
	/// <summary>
	/// Tells reaching volume_Max after the new clip started apart from being at volume_Max before
	/// the fade-out, so a change ends only after a swap.
	/// </summary>
	public bool nextMusicSetFin_flg = false;
	
	public bool freeBattle_flg = false;
	public GameObject FreeBattleMusic_DataBase_Prefab;		// • プレハブ化したサウンドデータベースは、こちらで取得
	private n_FreeBattle_MusicDataBase freeBattleMusic_DataBase;
	private int id_Music;
	
	// • 音量調整
	public float volume_Max = 0.5f;
	
	public virtual void  MusicDB_cash (){
		freeBattleMusic_DataBase = (n_FreeBattle_MusicDataBase)FreeBattleMusic_DataBase_Prefab.GetComponent(typeof(n_FreeBattle_MusicDataBase));
	}
	
	// • キャッシュ
	public AudioSource audioSource_cash;
	
	public virtual void  Start (){
		// Update reads this cache every frame, so it has to be set here before any fade request.
		audioSource_cash = (AudioSource)audio;
	}
	
	// フィールドボスのBGMにしか使わない箇所。分かりづらかったので、ここにまとめて書いてある
	public bool FieldBoss_BGM_flg = false;
	public int FieldBoss_BGM_No = 0;		// • 0 = 戦闘曲,  1 = 勝ち,  2 = 負け
	
	
	// Update is called once per frame
	public virtual void  Update (){
		if(musicChange_flg){
			// With fadeSpeed 0.8, fading from 0.5 to 0 takes 0.5 / 0.8 = 0.625 seconds, and the
			// same back up.
			tempVolume += fadeDir_Music * fadeSpeed * Time.deltaTime;
			tempVolume = Mathf.Clamp01(tempVolume);
			if(tempVolume < volume_Max){
			}else{
				tempVolume = volume_Max;
			}
			audioSource_cash.volume = tempVolume;
			
			// Fade-Out
			if(audioSource_cash.volume < 0.0001F){
				// フィールドボスのBGMにしか使わない箇所。分かりづらかったので、ここにまとめて書いてある
				if(FieldBoss_BGM_flg){
					// A number other than 0, 1 or 2 leaves the current clip in place and restarts
					// it.
					switch(FieldBoss_BGM_No){
					case 0:
						audioSource_cash.clip = ((n_BGM_Ready_FieldBoss_DB)GameObject.FindGameObjectWithTag("BGM_Data").GetComponent(typeof(n_BGM_Ready_FieldBoss_DB))).bgm_BossBattle;
						break;
					case 1:
						audioSource_cash.clip = ((n_BGM_Ready_FieldBoss_DB)GameObject.FindGameObjectWithTag("BGM_Data").GetComponent(typeof(n_BGM_Ready_FieldBoss_DB))).bgm_BossWin;
						break;
					case 2:
						audioSource_cash.clip = ((n_BGM_Ready_FieldBoss_DB)GameObject.FindGameObjectWithTag("BGM_Data").GetComponent(typeof(n_BGM_Ready_FieldBoss_DB))).bgm_BossLose;
						break;
					}
					
				}else if(!freeBattle_flg){
					// Both the free-battle path and the normal path take bgm_Data from
					// n_BGM_Ready_DB on the object tagged BGM_Data.
					audioSource_cash.clip = ((n_BGM_Ready_DB)GameObject.FindGameObjectWithTag("BGM_Data").GetComponent(typeof(n_BGM_Ready_DB))).bgm_Data;
				}else{
					audioSource_cash.clip = ((n_BGM_Ready_DB)GameObject.FindGameObjectWithTag("BGM_Data").GetComponent(typeof(n_BGM_Ready_DB))).bgm_Data;
				}
				nextMusicSetFin_flg = true;
				// Clamp01 pins the volume to exactly 0, so the swap runs on that frame. Flipping
				// the direction right after keeps it from running twice.
				audioSource_cash.audio.Play();
				FadeIn_Music();
			}
			// Fade-In
			if(audioSource_cash.volume >= volume_Max){
				// Resetting here lets the next FadeOut call start a fresh cycle.
				if(nextMusicSetFin_flg){
					freeBattle_flg = false;
					musicChange_flg = false;
					nextMusicSetFin_flg = false;
					// フィールドボスのBGMにしか使わない箇所。分かりづらかったので、ここにまとめて書いてある
					FieldBoss_BGM_flg = false;
					FieldBoss_BGM_No = 0;		// • 0 = 戦闘曲,  1 = 勝ち,  2 = 負け
				}
			}
		}
	}
	
	public virtual void  FadeIn_Music (){
		fadeDir_Music = 1;
	}
	
	public virtual void  FadeOut_Music ( SceneName_Type sceneMusicName_copy  ){
		fadeDir_Music = -1;
		sceneMusicName_Next = sceneMusicName_copy;
		musicChange_flg = true;
	}
	
	public virtual void  FadeOut_Music_New (){
		fadeDir_Music = -1;
		musicChange_flg = true;
	}
	
	/// <summary>
	/// Marks a free-battle change and keeps the id. The fade itself runs as in the other overloads.
	/// </summary>
	public virtual void  FadeOut_Music ( int id_Music_copy  ){
		fadeDir_Music = -1;
		
		id_Music = id_Music_copy;
		freeBattle_flg = true;
		
		musicChange_flg = true;
	}
	
	/// <summary>
	/// Sets only the boss clip number; FieldBoss_BGM_flg must already be true for Update to use it.
	/// </summary>
	public virtual void  FadeOut_Music_FieldBoss ( int FieldBoss_BGM_No_copy  ){
		fadeDir_Music = -1;
		
		musicChange_flg = true;
		
		// フィールドボスのBGMにしか使わない箇所。分かりづらかったので、ここにまとめて書いてある
		FieldBoss_BGM_No = FieldBoss_BGM_No_copy;
	}
	
	
	public virtual void Main (){}
}
