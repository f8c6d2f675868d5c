/*
 * Moves the player to this spawner when the player's stored spawn number matches this spawner's
 * number, gives both player controllers the spawner's forward direction, and puts the main camera
 * behind that point. Start first gathers references by tag from the player, the main camera and
 * the player-manager object, and copies the battle-mode flag, which sets the camera distance.
 * After placing the player it switches on one other camera, chosen by flags on the manager's
 * n_CharChange_PlayerManage, clears the flag that made the choice, and switches the main camera
 * off.
 */
using UnityEngine;

public class n_Scene_Field_PlayerPos_FBSelect : MonoBehaviour
{	
	/// <summary>
	/// Spawn number this spawner answers to. Start acts only when it equals
	/// SceneField_PlayerSpawn_No on the player's n_Scene_Field_Manage, so several spawners in one
	/// scene can each claim their own number.
	/// </summary>
	public int SceneField_PlayerSpawn_No_local = 0;

	public GameObject currentPlayer_cash;
	public GameObject mainCamera_cash;
	public GameObject playerManage_cash;
	public n_Menu_Main playerMenuMain_cash;
	public n_HealthBar playerHealthBar_cash;
	public n_ThirdPersonController_normal thirdPersonController_normal_cash;
	public Joystick joystick_cash;
	public SpringFollowCamera springFollowCamera_cash;
	public n_ChangePlayerBattleMode changePlayerBattleMode_cash;
	/// <summary>
	/// Copied once in Start from n_ChangePlayerBattleMode, so later battle-mode changes do not
	/// reach this copy.
	/// </summary>
	public bool battleModePlayer_flg_copy;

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
		battleModePlayer_flg_copy 							= changePlayerBattleMode_cash.battleModePlayer_flg;
	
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

						// Only the position is set here. The player object's rotation is left
						// alone, and facing is passed on through the controllers' moveDirection
						// below.
						currentPlayer_cash.transform.position = transform.position;
					
					//ここを追加(1/23)
					ThirdPersonController _isthirdPerCont_fSC = (ThirdPersonController)currentPlayer_cash.GetComponent(typeof(ThirdPersonController));
					_isthirdPerCont_fSC.moveDirection = transform.TransformDirection(Vector3.forward);
					
					n_ThirdPersonController_normal _isthirdPerContNorm_fSC = (n_ThirdPersonController_normal)currentPlayer_cash.GetComponent(typeof(n_ThirdPersonController_normal));
					_isthirdPerContNorm_fSC.moveDirection = transform.TransformDirection(Vector3.forward);
					///////////////////////////////////////////////////////////////////////////
					
					Vector3 playerCharPosition_fSC = Vector3.zero; 
					
					// The camera goes behind the spawn point, 2.32 units along the unit forward
					// vector in battle mode or 2.16 otherwise. For example, a spawner at (10,0,5)
					// facing (0,0,1) in battle mode puts the camera at (10,0,2.68); only the
					// camera's position is set, not its rotation.
					if(battleModePlayer_flg_copy == true)	{ playerCharPosition_fSC = -2.32f * _isthirdPerCont_fSC.moveDirection; }
					else									{ playerCharPosition_fSC = -2.16f * _isthirdPerCont_fSC.moveDirection; }
					
					Transform _isTransform_mainCam = (Transform)mainCamera_cash.GetComponent( typeof (Transform));
					_isTransform_mainCam.position = transform.position + playerCharPosition_fSC;
					
					
					n_CharChange_PlayerManage _isCharChange_PlayerManage = (n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof (n_CharChange_PlayerManage));

					// Priority order: an open character-change menu enables CharShow_Camera;
					// otherwise a pending spawn trigger enables the load-scene camera, or the
					// save-scene camera when no load-scene camera exists; otherwise
					// FB_Select_Camera is enabled. The flag that picked a branch is reset, so the
					// next spawn does not repeat that branch.
					if(_isCharChange_PlayerManage.charChangeMenu_Open_flg == true)
					{
						_isCharChange_PlayerManage.charChangeMenu_Open_flg 					= false;				
						((Camera)GameObject.FindGameObjectWithTag("CharShow_Camera").GetComponent( typeof (Camera))).enabled = true;
					}
					else if(((n_CharChange_PlayerManage)playerManage_cash.GetComponent( typeof (n_CharChange_PlayerManage))).spawnTrigger_flg == true)
					{
						((n_CharChange_PlayerManage)playerManage_cash.GetComponent( typeof (n_CharChange_PlayerManage))).spawnTrigger_flg = false;

						if(GameObject.FindGameObjectWithTag("Camera_LoadScene"))
						{	((Camera)GameObject.FindGameObjectWithTag("Camera_LoadScene").GetComponent( typeof (Camera))).enabled = true;	}
						else if(GameObject.FindGameObjectWithTag("Camera_SaveScene"))
						{	((Camera)GameObject.FindGameObjectWithTag("Camera_SaveScene").GetComponent( typeof (Camera))).enabled = true;	}
					}
					else
					{	((Camera)GameObject.FindGameObjectWithTag("FB_Select_Camera").GetComponent( typeof (Camera))).enabled = true;				}				
				
					
					Camera _iscamera_mainCam = (Camera)mainCamera_cash.GetComponent( typeof (Camera));
					// The main camera is switched off last, after it has been positioned, so the
					// view comes from the camera enabled above.
					_iscamera_mainCam.enabled = false;	
			}
		}
	}	
	
	public void Main () {
	
	}
}
