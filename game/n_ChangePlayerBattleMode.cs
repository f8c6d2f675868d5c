/*
 * Draws an on-screen button that toggles the player between battle mode and walk mode. A toggle
 * plays a blade draw or sheathe animation and a battle-change sound, and sets the main camera's
 * SpringFollowCamera search flag to match. Start caches the n_Menu_Main on the Player_Manage
 * object, and OnGUI reads it on every GUI event so the button is hidden while the main menu or any
 * shop flag is set. VoiceData_Cash, or inspector assignment, must fill the sound fields before the
 * button is pressed. Other code can force the state with Clear_BattleMode, KeepingBattleMode and
 * DeathPlayer_Clear_BattleMode.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode()]
public class n_ChangePlayerBattleMode : MonoBehaviour {

	/// <summary>
	/// True while the player is in battle mode; every method here reads or writes it, and OnGUI
	/// uses it to pick which icon to draw.
	/// </summary>
	public	bool	battleModePlayer_flg;
	/// <summary>
	/// Only holds whether the button was clicked during the current OnGUI pass.
	/// </summary>
	public	bool	battleMode_flg;
	public	bool	menuMain_copy_flg;
	
	public	Texture2D	changeBattle_TextureFrame;
	public	Texture2D	changeBattle_TextureBattle;
	public	Texture2D	changeBattle_TextureWalk;
	/// <summary>
	/// The button and all three textures share this one rect (80x80 at 0,116 by default), so the
	/// icons lie exactly over the clickable area.
	/// </summary>
	public	float		changeBattle_Img_x = 0;
	public	float		changeBattle_Img_y = 116;
	public	float		changeBattle_ImgWidth = 80;
	public	float		changeBattle_ImgHeight = 80;
	
	/// <summary>
	/// These are not written in this file; if any one of them is true, the button is hidden.
	/// </summary>
	public	bool		shopItemMenu_copy_flg;				// Ç±ÇÍÇÁÇÃUIÇ™ÇŒÇÁÇö∂Ç≤ÇﬂÇÒÇ»Ç≥Ç¢
	public	bool		shopGuildMenu_copy_flg;
	public	bool		shopEquipMenu_copy_flg;

	//Animation 
	public	Animation	_animation;
	/// <summary>
	/// Optional clips; when one is null, the mode still changes, just without an animation.
	/// </summary>
	public	AnimationClip PutBlade;
	public	AnimationClip DrawBlade;
	
	private	GameObject	player_Mange_cash;			// player_ManageâÒÇ∑
	private	n_Menu_Main	menu_Main_cash;
	
	// Åöàska ÉLÉÉÉbÉVÉÖÉTÅ[É`ópÉäÉXÉg * ô P_V ÇÃîÕàÕç≈ìKâª
	public	GameObject				voiceSystem_Player_Obj_cash;			// É{ÉCÉXä«óùÉVÉXÉeÉÄÇ÷ópÇëÉÇË
	public	n_VoiceSystem_Player	voiceSystem_Player_cash;				// É{ÉCÉXä«óùÉVÉXÉeÉÄÇ÷ópÇëÉÇË
	public	n_Player_AtkVoice_DB	player_AtkVoice_DB_cash;				// Åö
	public	AudioSource				SEBattle_AudioSource_cash;				// SEä«óù    
	
	
	/// <summary>
	/// Each lookup is by tag; a missing tagged object gives null, and the following GetComponent
	/// call then throws a NullReferenceException.
	/// </summary>
	public virtual void VoiceData_Cash(){
		voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		voiceSystem_Player_cash = (n_VoiceSystem_Player)voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));
		
		player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB));
		SEBattle_AudioSource_cash = ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource)));
	}
	// Åöend
	
	public virtual void Awake () {
		_animation = (Animation)GetComponent(typeof(Animation));
	}
	
	public virtual void Start () {
		 player_Mange_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		 menu_Main_cash = (n_Menu_Main)player_Mange_cash.GetComponent(typeof(n_Menu_Main));
		
	}
	
	public virtual void OnGUI () {
		// Refreshed on every GUI event, so opening the main menu hides the button at once.
		menuMain_copy_flg = menu_Main_cash.menuMain_flg;
		if(!shopItemMenu_copy_flg && !shopGuildMenu_copy_flg && !shopEquipMenu_copy_flg && !menuMain_copy_flg){	// í«â¡
			// The label is empty because the textures drawn over the same rect serve as the
			// button's face.
			battleMode_flg = GUI.Button(new Rect(changeBattle_Img_x, changeBattle_Img_y, changeBattle_ImgWidth, changeBattle_ImgHeight), string.Empty);
			
			if(battleMode_flg){ 
				// Each click flips the mode: battle goes to walk with the sheathe clip, and walk
				// goes to battle with the draw clip.
				if(battleModePlayer_flg) {
					if(PutBlade){
						_animation.Play(PutBlade.name);
					}
					// Åöema SE âºÅipalyù]ÅI
					SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_BattleChange);		// ma
					
					battleModePlayer_flg = false;
					((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = false;
				}
				else {
					if(DrawBlade){
						_animation.Play(DrawBlade.name);
					}
					// Åöema SE âºÅipalyù]ÅI
					SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_BattleChange);		// ma
					
					battleModePlayer_flg = true;
					((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = true;
				}
			}
			else{
				// In walk mode, the battle icon is drawn under the frame.
				if(!battleModePlayer_flg)
					GUI.DrawTexture (new Rect(changeBattle_Img_x, changeBattle_Img_y, changeBattle_ImgWidth, changeBattle_ImgHeight), changeBattle_TextureBattle);
				GUI.DrawTexture (new Rect(changeBattle_Img_x, changeBattle_Img_y, changeBattle_ImgWidth, changeBattle_ImgHeight), changeBattle_TextureFrame);
			}
			// This also runs in the same pass in which a click switched to battle mode, so the
			// walk icon shows without a one-frame gap.
			if(battleModePlayer_flg){
				GUI.DrawTexture (new Rect(changeBattle_Img_x, changeBattle_Img_y, changeBattle_ImgWidth, changeBattle_ImgHeight), changeBattle_TextureWalk);
				GUI.DrawTexture (new Rect(changeBattle_Img_x, changeBattle_Img_y, changeBattle_ImgWidth, changeBattle_ImgHeight), changeBattle_TextureFrame);
			}
		}
	}
	
	/// <summary>
	/// Sheathes with the animation but no sound; in walk mode it does nothing.
	/// </summary>
	public virtual void Clear_BattleMode () {	// NumCharÇ…äÆë´ÇµÇƒÇ‹ÇΩÇ≈ï·ïu Ç∆åƒÇ√Çƒïsë?ÅiNumÅÜÕÛÇ™çUåÇÇµÇ»Ç¢ÇÊÇ§Ç…Ç∑ÇÈÅj
		if(battleModePlayer_flg) {
			if(PutBlade){
				_animation.Play(PutBlade.name);
			}
			battleModePlayer_flg = false;
			((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = false;
		}
	}
	
	/// <summary>
	/// Forces battle mode on with no animation and no sound, even when it is already on.
	/// </summary>
	public virtual void KeepingBattleMode () {
		battleModePlayer_flg = true;
		((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = true;
	}
	
	/// <summary>
	/// Same as Clear_BattleMode but plays no animation.
	/// </summary>
	public virtual void DeathPlayer_Clear_BattleMode () {	// NumCharÇ…äÆë´ÇµÇƒÇ‹ÇΩÇ≈ï·ïu Ç∆åƒÇ√Çƒïsë?ÅiNumÅÜÕÛÇ™çUåÇÇµÇ»Ç¢ÇÊÇ§Ç…Ç∑ÇÈÅj
		if(battleModePlayer_flg) {
			battleModePlayer_flg = false;
			((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).searchChange_flg = false;
		}
	}
	
	public virtual void Main () {}
	
}
