/*
 * Spawns the player in a home area when the player's stored spawn number matches this spawner's
 * number. Start places the player and main camera, restarts the main camera, points the minimap at
 * the player, runs a fade-in and clears several return flags. Start is a coroutine, so its waits
 * spread this work over time. Placement has two paths: right after a load the player goes to the
 * object tagged Load_JustAfter_Pos, and otherwise to this spawner. A white-fade arrival also plays
 * a sound, spawns a teleport effect, waits, clears both white-fade flags and, after a death,
 * starts the death-return message.
 */
using UnityEngine;
using System.Collections;

public class n_Scene_Field_PlayerPos_HomeArea : MonoBehaviour
{	
	public int SceneField_PlayerSpawn_No_local = 0;
	public KGFMapSystem itsKGFMapSystem;
	public GameObject target;

	/// <summary>
	/// Status manager on the Player_Manage object; Start reads and clears its Load_JustAgter_flg,
	/// wingReturn_flg and dead_flg.
	/// </summary>
	private n_Player_Status_Manage player_Status_Manage_cash;

	public GameObject currentPlayer_cash;
	public GameObject mainCamera_cash;
	public GameObject playerManage_cash;
	public n_Menu_Main playerMenuMain_cash;
	public n_HealthBar playerHealthBar_cash;
	public n_ThirdPersonController_normal thirdPersonController_normal_cash;
	public Joystick joystick_cash;
	public SpringFollowCamera springFollowCamera_cash;
	public n_ChangePlayerBattleMode changePlayerBattleMode_cash;
	public bool battleModePlayer_flg_copy;
	
	public GameObject teleportParticle1;
	public GameObject teleportParticle2;

	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	/// <summary>
	/// When set, FootStepSound_Change copies SE_FootSt_No_input into SE_FootSt_No on both player
	/// controllers. When clear, the player keeps its current footstep number.
	/// </summary>
	public bool FootStep_Change_flg;
	public int SE_FootSt_No_input;

	/// <summary>
	/// Finds the player by tag itself instead of using currentPlayer_cash, so it does not depend on
	/// Start having filled that field.
	/// </summary>
	public void FootStepSound_Change()
	{
		if(FootStep_Change_flg)
		{
			GameObject currentPlayer_cash_fSC;
			
			currentPlayer_cash_fSC = GameObject.FindGameObjectWithTag("Player");
			
			ThirdPersonController _isThirdPersonController_fSC = _isThirdPersonController_fSC = (ThirdPersonController)currentPlayer_cash_fSC.GetComponent(typeof(ThirdPersonController));
			_isThirdPersonController_fSC.SE_FootSt_No = SE_FootSt_No_input;
			
			n_ThirdPersonController_normal _isthirdPersonController_normal_fSC;
			
			_isthirdPersonController_normal_fSC = (n_ThirdPersonController_normal)currentPlayer_cash_fSC.GetComponent(typeof(n_ThirdPersonController_normal));
			_isthirdPersonController_normal_fSC.SE_FootSt_No = SE_FootSt_No_input;
		}
	}
	
	/// <summary>
	/// Caches the sound-effect AudioSource and the n_pMenu_SE_DB reached through
	/// n_SE_AudioSystem.pMenu_SE. Both must be set before the white-fade arrival plays teleportEnd.
	/// </summary>
	public void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent( typeof (AudioSource));
		
		n_SE_AudioSystem n_SE_AudioSystem_isab;
		
		// n_SE_AudioSystem is taken from the same GameObject that holds the AudioSource.
		n_SE_AudioSystem_isab = (n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent( typeof (n_SE_AudioSystem));
		
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)n_SE_AudioSystem_isab.pMenu_SE.GetComponent( typeof (n_pMenu_SE_DB));
	}


	// Use this for initialization
	public IEnumerator Start () 
	{
		
		currentPlayer_cash = GameObject.FindGameObjectWithTag("Player");
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		
		playerMenuMain_cash 				= (n_Menu_Main)playerManage_cash.GetComponent( typeof (n_Menu_Main));
		playerHealthBar_cash 				= (n_HealthBar)playerManage_cash.GetComponent( typeof (n_HealthBar));
		thirdPersonController_normal_cash 	= (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		
		joystick_cash									 	= (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent( typeof (Joystick));
		springFollowCamera_cash 							= (SpringFollowCamera)mainCamera_cash.GetComponent( typeof (SpringFollowCamera));
		changePlayerBattleMode_cash 						= (n_ChangePlayerBattleMode)currentPlayer_cash.GetComponent( typeof (n_ChangePlayerBattleMode));
		battleModePlayer_flg_copy 							= changePlayerBattleMode_cash.battleModePlayer_flg;

		player_Status_Manage_cash = (n_Player_Status_Manage)playerManage_cash.GetComponent( typeof (n_Player_Status_Manage));

		// The audio references are filled before any yield, so they are ready when the arrival
		// sound plays later in this coroutine.
		Cash_SE_AudioSystem();
		// Called before the spawn-number check, so the footstep number is applied even when this
		// spawner is not the matching one.
		FootStepSound_Change();

		if(currentPlayer_cash)
		{	
			int playerSpawn_No 				= ((n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No;
			n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage));
						
			//출몰장소 No를 읽어오는 경우
			if(playerSpawn_No == SceneField_PlayerSpawn_No_local)
			{
					///////////////////////////////////////////////////////////////////////////
					//ここを新規追加(ジャストアフターロード時の追加処理)4/24
					/// ロードタイムににロードすると、transform.positionが初期化されてしまうため、変更したセミロードに変更する
					/// これによってelseの方も動くようになる。
					if(player_Status_Manage_cash.Load_JustAgter_flg)
					{
						// The flag is cleared at once, so only the first matching spawn after a
						// load uses the saved marker; later spawns take the else branch.
						player_Status_Manage_cash.Load_JustAgter_flg = false;
						
						// Position and facing come from the Load_JustAfter_Pos marker instead of
						// this spawner. The camera offset follows the same rule as the normal
						// branch.
						GameObject spawn_Load_JustAfter_cash = GameObject.FindGameObjectWithTag("Load_JustAfter_Pos");
		
						Transform spawn_Load_JustAfter_TrFor_cash = (Transform)spawn_Load_JustAfter_cash.GetComponent( typeof (Transform));
		
						currentPlayer_cash.transform.position = spawn_Load_JustAfter_TrFor_cash.position;
		
						ThirdPersonController thirdPerCont_cash2 = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
						thirdPerCont_cash2.moveDirection = spawn_Load_JustAfter_TrFor_cash.TransformDirection(Vector3.forward);
		
						n_ThirdPersonController_normal thirdPerContNorm_cash2 = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
						thirdPerContNorm_cash2.moveDirection = spawn_Load_JustAfter_TrFor_cash.TransformDirection(Vector3.forward);
		
						Vector3 PC_vec2 = Vector3.zero; 
		
						// Example in normal mode: a marker at (0,0,0) facing (1,0,0) puts the
						// camera at (-2.16,0,0).
						if(battleModePlayer_flg_copy == true)	{ PC_vec2 = -2.32f * thirdPerCont_cash2.moveDirection; }
						else									{ PC_vec2 = -2.16f * thirdPerCont_cash2.moveDirection; }
		
						Transform mainCamTrans_cash2 = (Transform)mainCamera_cash.GetComponent( typeof (Transform));
						mainCamTrans_cash2.position = spawn_Load_JustAfter_TrFor_cash.position + PC_vec2;
					}
					//通常のラスマップスポーン
					else
					{
						// Normal spawn: the player takes this spawner's position and forward
						// direction.
						currentPlayer_cash.transform.position = transform.position;
		
						Vector3 tempDirectionSpawn = transform.position;
						tempDirectionSpawn = tempDirectionSpawn.normalized;
						tempDirectionSpawn.y = 0;
	
						ThirdPersonController thirdPerCont_cash = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
						thirdPerCont_cash.moveDirection = transform.TransformDirection(Vector3.forward);
		
						n_ThirdPersonController_normal thirdPerContNorm_cash = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
						thirdPerContNorm_cash.moveDirection = transform.TransformDirection(Vector3.forward);
	
						Vector3 PC_vec = Vector3.zero; 
						
						if(battleModePlayer_flg_copy == true)	{ PC_vec = -2.32f * thirdPerCont_cash.moveDirection; }
						else									{ PC_vec = -2.16f * thirdPerCont_cash.moveDirection; }
						
						Transform mainCamTrans_cash = (Transform)mainCamera_cash.GetComponent( typeof (Transform));
						mainCamTrans_cash.position = transform.position + PC_vec;
					}
					
					
					//이 두줄은 항상 최후에 실행되도록 할 것.
					//강제적으로 메인카메라를 재시작시켜 마을맵 OpenScope을 가능하게 함.
					Camera _iscamera_mainCam = (Camera)mainCamera_cash.GetComponent( typeof (Camera));
					_iscamera_mainCam.enabled = false;
						
					_iscamera_mainCam.enabled = true;

					// The map system targets the object tagged Player, and the minimap camera's
					// KGF_MapSystem_ONOFF coroutine is started through this component. That
					// coroutine therefore stops if this object is destroyed or deactivated.
					itsKGFMapSystem = (KGFMapSystem)GameObject.FindWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
					itsKGFMapSystem.SetTarget(GameObject.FindWithTag("Player"));
					StartCoroutine(((n_MiniMapSystem_AutoStart)GameObject.FindWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))).KGF_MapSystem_ONOFF());					

				// Black fade: fadeIn is called, then the coroutine waits 2.5 s before clearing
				// blackFade_flg, so the flag stays set for the whole fade. White fade only calls
				// fadeIn_White here; its flags are cleared later in the arrival block.
				if(scene_Field_Manage_cash.whiteFade_flg == false)	
				{
				
					//フェード処理をカメラに持たせて行う。
					FadeInOut _isFadeInOut = (FadeInOut)mainCamera_cash.GetComponent( typeof (FadeInOut));
					/////////////////////////////////////////////////////////////
					//フェードインアウト処理
					_isFadeInOut.fadeIn();
					yield return new WaitForSeconds(2.5f);
					_isFadeInOut.blackFade_flg = false;
				}	
				else if(scene_Field_Manage_cash.whiteFade_flg)
				{
					FadeInOut_White _isFadeInOut_White = (FadeInOut_White)mainCamera_cash.GetComponent( typeof (FadeInOut_White));							
																							
					_isFadeInOut_White.fadeIn_White();
				}
				
				// On the black-fade path these controller flags are cleared only after the 2.5 s
				// wait. On the white-fade path they are cleared at once.
				ThirdPersonController _isphanPC_cash3_1 = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
				_isphanPC_cash3_1.guildShopMenuMain_copy_flg 	 = false;
				
				n_ThirdPersonController_normal _isphanPC_cash3_2 = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
				_isphanPC_cash3_2.guildShopMenuMain_copy_flg 	 = false;

				//帰還の巻物復帰用フラグ
				playerMenuMain_cash.wingReturn_flg = false;
				// The menu copy and the status-manager copy are reset together, so both agree that
				// no return is pending.
				player_Status_Manage_cash.wingReturn_flg = false;
				/////////////////////////////////////////////////////////////
			
			}
			
			//フェードインアウト待機処理 白フェードの場合は全て戻った後に0.3秒待機、白フェードの場合はすぐに出現演出
			if(scene_Field_Manage_cash.whiteFade_flg && playerSpawn_No == SceneField_PlayerSpawn_No_local)
			{
				/////////////////////////////////////////////////////////////
				//ワイワイジングル出現SE
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportEnd);
				//ここまでSE
				/////////////////////////////////////////////////////////////
				
				yield return new WaitForSeconds(0.3f);

				////////////////////////////////////////////////
				//This is teleportParticle1
				float teleportFloat_Height = 0.2f;
			 
				// The arrival block runs after placement, so the player is already in position.
				// Its waits add up to 2.5 s (0.3 s before the effect and 2.2 s after it).
				Vector3 theTeleportPosition = currentPlayer_cash.transform.position;
				// The effect is raised 0.2 above the player's position; for example, a player at y
				// 1.0 gives an effect at y 1.2.
				theTeleportPosition.y = theTeleportPosition.y + teleportFloat_Height;
			 
				Object.Instantiate(teleportParticle1, theTeleportPosition ,  currentPlayer_cash.transform.rotation	 );
				yield return new WaitForSeconds(2.2f);			//パーティクルの効果時間分待機する。
				////////////////////////////////////////////////			
				
				
				/////////////////////////////////////////////////////////////			
				scene_Field_Manage_cash.whiteFade_flg = false;
				
				// The white-fade flags on n_Scene_Field_Manage and on the camera's FadeInOut_White
				// are cleared only after the effect wait. A later spawn takes the black-fade path
				// unless something sets the flag again.
				FadeInOut_White _isFadeInOut_White = (FadeInOut_White)mainCamera_cash.GetComponent( typeof (FadeInOut_White));							
				
				_isFadeInOut_White.whiteFade_flg = false;
				/////////////////////////////////////////////////////////////			
				
				/////////////////////////////////////////////////////////////
				//死亡後のマップラスポンメッセージ
				if(player_Status_Manage_cash.dead_flg)
				{
					// dead_flg is cleared before the message starts, so one death triggers the
					// message once.
					player_Status_Manage_cash.dead_flg = false;
				
					Death_Return_Msg_Start();				
				}
				/////////////////////////////////////////////////////////////
			}
		}
	}	
	
	
	/// <summary>
	/// Starts the death-return message through n_Player_Death_Normal_ResDisp on the manager object.
	/// It relies on playerManage_cash, which Start fills.
	/// </summary>
	public void Death_Return_Msg_Start()
	{
		//Player_Manageからメッセージを起動させる
		n_Player_Death_Normal_ResDisp n_Player_Death_Normal_ResDisp_cash;
		
		/////////////////////////////////
		//common
		n_Player_Death_Normal_ResDisp_cash = (n_Player_Death_Normal_ResDisp)playerManage_cash.GetComponent( typeof (n_Player_Death_Normal_ResDisp));
		n_Player_Death_Normal_ResDisp_cash.Death_ResDisp_MessageStart();
		/////////////////////////////////
	}
	
	
	public void Main () {
	
	}
}
