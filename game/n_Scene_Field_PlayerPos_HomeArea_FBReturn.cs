/*
 * Places the player at this spawner when the player's stored spawn number matches, then switches
 * on HomeMenu_Camera and switches off the main camera. Start caches references from the player,
 * main camera and manager objects, and applies an optional footstep sound number to both player
 * controllers. It uses the battle-mode snapshot to choose how far behind the spawn point the main
 * camera goes. It runs no fade, sound or minimap setup and has no load-time branch.
 */
using UnityEngine;

public class n_Scene_Field_PlayerPos_HomeArea_FBReturn : MonoBehaviour
{	
	public int SceneField_PlayerSpawn_No_local = 0;
	public KGFMapSystem itsKGFMapSystem;
	public GameObject target;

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

	/// <summary>
	/// When set, FootStepSound_Change writes SE_FootSt_No_input into both player controllers; when
	/// clear, nothing changes.
	/// </summary>
	public bool FootStep_Change_flg;
	public int SE_FootSt_No_input;

	/// <summary>
	/// Finds the player by tag on its own, so it does not need Start's cached player.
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


	// Use this for initialization
	public void Start () 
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
		// This snapshot is taken once and decides the camera distance below.
		battleModePlayer_flg_copy 							= changePlayerBattleMode_cash.battleModePlayer_flg;
		
		// Runs before the spawn-number check, so the footstep change applies even when another
		// spawner is the matching one.
		FootStepSound_Change();

		if(currentPlayer_cash)
		{	
			int playerSpawn_No 				= ((n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No;
			n_Scene_Field_Manage scene_Field_Manage_cash = (n_Scene_Field_Manage)currentPlayer_cash.GetComponent(typeof(n_Scene_Field_Manage));
						
			//출몰장소 No를 읽어오는 경우
			if(playerSpawn_No == SceneField_PlayerSpawn_No_local)
			{
					///////////////////////////////////////////////////////////////////////////
						Vector3 tempDirectionSpawn = transform.position;
						tempDirectionSpawn = tempDirectionSpawn.normalized;
						tempDirectionSpawn.y = 0;

						// The player takes this spawner's position, and both controllers take its
						// world forward direction.
						currentPlayer_cash.transform.position = transform.position;
					
					//ここを追加(1/23)
					ThirdPersonController _isthirdPerCont_fSC = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
					_isthirdPerCont_fSC.moveDirection = transform.TransformDirection(Vector3.forward);
					
					n_ThirdPersonController_normal _isthirdPerContNorm_fSC = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
					_isthirdPerContNorm_fSC.moveDirection = transform.TransformDirection(Vector3.forward);
					///////////////////////////////////////////////////////////////////////////
					
					Vector3 playerCharPosition_fSC = Vector3.zero; 
					
					// For example, a spawner at (0,0,0) facing (0,0,1) gives a camera at
					// (0,0,-2.32) in battle mode or (0,0,-2.16) otherwise.
					if(battleModePlayer_flg_copy == true)	{ playerCharPosition_fSC = -2.32f * _isthirdPerCont_fSC.moveDirection; }
					else									{ playerCharPosition_fSC = -2.16f * _isthirdPerCont_fSC.moveDirection; }
					
					Transform _isTransform_mainCam = (Transform)mainCamera_cash.GetComponent( typeof (Transform));
					_isTransform_mainCam.position = transform.position + playerCharPosition_fSC;
					
					//HomeMenu
					((Camera)GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent( typeof (Camera))).enabled = true;
				
					// HomeMenu_Camera is enabled before the main camera is switched off, so the
					// menu camera provides the view.
					Camera _iscamera_mainCam = (Camera)mainCamera_cash.GetComponent( typeof (Camera));
					_iscamera_mainCam.enabled = false;
			}
		}
	}	
	
	public void Main () {
	
	}
}
