/*
 * Spawn-point component whose Start caches the player, the camera, the Player_Manage object and
 * several controllers, then applies any pending footstep sound. If SceneField_PlayerSpawn_No_local
 * matches the number stored on the player, it places the player and the camera. Right after a load
 * or a crystal-to-save spawn, it uses the object tagged Load_JustAfter_Pos in place of its own
 * transform. It then fades in, black or white according to whiteFade_flg. In the white case it
 * also clears the shop/guild-menu copy flags, plays a teleport sound and particle, and finally
 * clears both white-fade flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Scene_Field_PlayerPos : MonoBehaviour
{
	//•	キャラの登場地点を設定
	public int SceneField_PlayerSpawn_No_local = 0;
	
	//•	キャッシュ
	public GameObject currentPlayer_cash = null;
	public GameObject mainCamera_cash = null;
	public GameObject playerManage_cash = null;
	public n_Menu_Main playerMenuMain_cash = null;
	public n_HealthBar playerHealthBar_cash = null;
	public n_ThirdPersonController_normal thirdPersonController_normal_cash = null;
	public Joystick joystick_cash = null;
	public SpringFollowCamera springFollowCamera_cash = null;
	public n_ChangePlayerBattleMode changePlayerBattleMode_cash = null;
	/// <summary>
	/// Snapshot taken in Start that chooses the camera distance behind the player, 2.32 units in
	/// battle mode and 2.16 otherwise.
	/// </summary>
	public bool battleModePlayer_flg_copy = false;
	
	public GameObject teleportParticle1;
	public GameObject teleportParticle2;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	public bool FootStep_Change_flg = false;		// 足音(次のシーンで変える)
	public int SE_FootSt_No_input = 0;				// 引数として受け取る側の設定
	
	/// <summary>
	/// Writes SE_FootSt_No_input into both controllers on the object tagged Player only when
	/// FootStep_Change_flg is set, and otherwise leaves them unchanged.
	/// </summary>
	public virtual void FootStepSound_Change (){
		if(FootStep_Change_flg){
			GameObject localPlayerObj = GameObject.FindGameObjectWithTag("Player");
			((ThirdPersonController)localPlayerObj.GetComponent(typeof(ThirdPersonController))).SE_FootSt_No = SE_FootSt_No_input;
			((n_ThirdPersonController_normal)localPlayerObj.GetComponent(typeof(n_ThirdPersonController_normal))).SE_FootSt_No = SE_FootSt_No_input;
		}
	}
	
	public virtual void  Cash_SE_AudioSystem (){
		// Needs an object tagged SE_AudioSystem that carries an AudioSource and n_SE_AudioSystem,
		// whose pMenu_SE holds n_pMenu_SE_DB. The teleport-end sound is taken from this cache.
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	
	
	public virtual IEnumerator  Start (){
		// Objects tagged Player, MainCamera, Player_Manage and SingleJoystick must exist with
		// these components, because the results are used without checks.
		currentPlayer_cash = GameObject.FindGameObjectWithTag("Player");
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		playerMenuMain_cash = (n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
		playerHealthBar_cash = (n_HealthBar)playerManage_cash.GetComponent(typeof(n_HealthBar));
		thirdPersonController_normal_cash = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		springFollowCamera_cash = (SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)currentPlayer_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		battleModePlayer_flg_copy = changePlayerBattleMode_cash.battleModePlayer_flg;
		//足音
		Cash_SE_AudioSystem();
		FootStepSound_Change();
		//キャラの登場位置
		if(currentPlayer_cash){
			 //キャラが複数の遷移先からシーンに戻ってくる時に使います
			var playerSpawn_No = ((n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No;
			//キャラがシーン切り替わりで登場する時に使う白フェード
			var scene_Field_Manage_cash = (n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage));
			
			// Only the spawn point whose number matches the stored one moves the player. Other
			// spawn points in the scene do nothing.
			if(playerSpawn_No == SceneField_PlayerSpawn_No_local){
				
				//セーブ地点が始まりの村以外の場合、ロード直後からセーブ地点で再生する
				if(((n_Player_Status_Manage)playerManage_cash.GetComponent(typeof(n_Player_Status_Manage))).Load_JustAgter_flg || ((n_CharChange_PlayerManage)playerManage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Crystal_To_Save_Spawn_flg){
					((n_Player_Status_Manage)playerManage_cash.GetComponent(typeof(n_Player_Status_Manage))).Load_JustAgter_flg = false;
					((n_CharChange_PlayerManage)playerManage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).Crystal_To_Save_Spawn_flg = false;
					
					// Both spawn flags were cleared just above, so only this one spawn uses the
					// save-point position.
					var spawn_Load_JustAfter_cash = GameObject.FindGameObjectWithTag("Load_JustAfter_Pos");
					var spawn_Load_JustAfter_TrFor_cash = (Transform)spawn_Load_JustAfter_cash.GetComponent(typeof(Transform));
					
					currentPlayer_cash.transform.position = spawn_Load_JustAfter_TrFor_cash.position;
					
					var thirdPerCont_cash2 = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
					// Both controllers get the spawn object's forward axis as their move
					// direction.
					thirdPerCont_cash2.moveDirection = spawn_Load_JustAfter_TrFor_cash.TransformDirection(Vector3.forward);
					var thirdPerContNorm_cash2 = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
					thirdPerContNorm_cash2.moveDirection = spawn_Load_JustAfter_TrFor_cash.TransformDirection(Vector3.forward);
					
					var PC_vec2 = Vector3.zero;
					// The camera sits behind the player along -moveDirection. For example, facing
					// +Z from (0,0,0) in normal mode puts the camera at (0,0,-2.16).
					if(battleModePlayer_flg_copy){
						PC_vec2 = -2.32f * thirdPerCont_cash2.moveDirection;
					}else{
						PC_vec2 = -2.16f * thirdPerCont_cash2.moveDirection;
					}

					
					var mainCamTrans_cash2 = (Transform)mainCamera_cash.GetComponent(typeof(Transform));
					mainCamTrans_cash2.position = spawn_Load_JustAfter_TrFor_cash.position + PC_vec2;
					
				}else{	// セーブ地点では無い場合
					// Without a save-point spawn, the player takes this spawn point's own position
					// and forward axis.
					currentPlayer_cash.transform.position = transform.position;
					var tempDirectionSpawn = transform.position;
					tempDirectionSpawn = tempDirectionSpawn.normalized;
					tempDirectionSpawn.y = 0;
	
					var thirdPerCont_cash = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
					thirdPerCont_cash.moveDirection = transform.TransformDirection(Vector3.forward);
					var thirdPerContNorm_cash = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
					thirdPerContNorm_cash.moveDirection = transform.TransformDirection(Vector3.forward);
					
					var PC_vec = Vector3.zero;
					// Same battle-mode distance rule as the save-point branch.
					if(battleModePlayer_flg_copy){
						PC_vec = -2.32f * thirdPerCont_cash.moveDirection;
					}else{
						PC_vec = -2.16f * thirdPerCont_cash.moveDirection;
					}
					
					
					var mainCamTrans_cash = (Transform)mainCamera_cash.GetComponent(typeof(Transform));
					mainCamTrans_cash.position = transform.position + PC_vec;
				}
	
				//・キャラが登場する時に使うフェード
				if(!scene_Field_Manage_cash.whiteFade_flg){
					((FadeInOut)mainCamera_cash.GetComponent(typeof(FadeInOut))).fadeIn();
					// Waits 2.5 seconds for the black fade-in before clearing blackFade_flg.
					yield return new WaitForSeconds(2.5f);
					((FadeInOut)mainCamera_cash.GetComponent(typeof(FadeInOut))).blackFade_flg = false;
				}else if(scene_Field_Manage_cash.whiteFade_flg){
					((FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White))).fadeIn_White();
				}	
			}
			
			//・キャラがシーン切り替わりで登場する時に使う白フェード
			if(scene_Field_Manage_cash.whiteFade_flg && playerSpawn_No == SceneField_PlayerSpawn_No_local){
				
				// Clears the shop/guild-menu copy flag on six components before the teleport
				// effects.
				playerMenuMain_cash.shopGuildMenu_copy_flg = false;
				playerHealthBar_cash.shopGuildMenu_copy_flg = false;
				changePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
				
				thirdPersonController_normal_cash.guildShopMenuMain_copy_flg = false;
				joystick_cash.shopGuildMenu_copy_flg = false;
				springFollowCamera_cash.shopGuildMenu_copy_flg = false;
				
				// The teleport sound and particle are skipped whenever an object tagged
				// FreeBattle_Controll exists.
				if(!GameObject.FindGameObjectWithTag("FreeBattle_Controll")) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportEnd);
				
				//ここで少し待つ。エフェクトが発生するための調整
				yield return new WaitForSeconds(0.3f);
				// The particle appears 0.2 units above the player's position, so a y of 1.0
				// becomes 1.2.
				var d_Height = 0.2f;
				var genePosition = currentPlayer_cash.transform.position;
				genePosition.y = genePosition.y + d_Height;
				
				if(teleportParticle2 && !GameObject.FindGameObjectWithTag("FreeBattle_Controll")) Instantiate(teleportParticle2, genePosition, currentPlayer_cash.transform.rotation);
				
				// The white spawn waits 0.3 + 2.2 = 2.5 seconds in total before its flags are
				// cleared, the same as the black-fade wait.
				yield return new WaitForSeconds(2.2f);
				
				// Once the player's flag is cleared, the next spawn uses the black fade unless a
				// trigger sets the flag again.
				scene_Field_Manage_cash.whiteFade_flg = false;
				((FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White))).whiteFade_flg = false;
			}
		}
	}

	public virtual void Main (){}
}
