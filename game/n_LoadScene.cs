/*
 * Moves the player from one field scene to the next. LoadGame fades the screen out and starts
 * fading the field music. It then re-enables the player's controllers, the health bar, the main
 * menu, the joystick texture and the main camera, and hands the spawn number to the player's
 * n_Scene_Field_Manage. About three seconds after the call, it loads next_SceneField_Name. The
 * component also runs in edit mode, and Awake clears loadOn_flg.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[ExecuteInEditMode()]
public class n_LoadScene : MonoBehaviour {

    public  float 		loadButton_x;
    public  float 		loadButton_y;
    public  float 		loadButton_width;
    public  float 		loadButton_height;
    public 	GUISkin 	customGUISkin;
	public  bool 		loadOn_flg;
	public  string 		next_SceneField_Name;
	public	int 		SceneField_PlayerSpawn_No_Next;
	public 	SceneName_Type 		sceneMusicName;
	
	/// <summary>
	/// The name is empty by default, so it must be set before LoadGame reaches its final load.
	/// </summary>
	public n_LoadScene() {next_SceneField_Name = string.Empty;} 
	
	public virtual void Awake () {
		loadOn_flg = false;
	}
	
	/// <summary>
	/// Every tagged object and component is looked up before the fade starts, and each must exist,
	/// or the coroutine stops at its first use.
	/// </summary>
	public virtual IEnumerator LoadGame () {

		GameObject 	player_cash					= GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode 	changePlayerBattleMode_cash		=	player_cash.GetComponent(typeof(n_ChangePlayerBattleMode)) as n_ChangePlayerBattleMode;
		ThirdPersonController 		thirdPersonController_cash		=	player_cash.GetComponent(typeof(ThirdPersonController)) as ThirdPersonController;
		n_ThirdPersonController_normal 			thirdPersonController_normal_cash		=	player_cash.GetComponent(typeof(n_ThirdPersonController_normal)) as n_ThirdPersonController_normal;
		
		GameObject 	playerManage_cash				= GameObject.FindGameObjectWithTag("Player_Manage");
		n_HealthBar 				healthBar_cash		=	playerManage_cash.GetComponent(typeof(n_HealthBar)) as n_HealthBar;
		n_Menu_Main					menu_Main_cash		=	playerManage_cash.GetComponent(typeof(n_Menu_Main)) as n_Menu_Main;
		
		GameObject 	singleJoystick_cash				= GameObject.FindGameObjectWithTag("SingleJoystick");
		GUITexture 					guiTexture_cash		=	singleJoystick_cash.GetComponent(typeof(GUITexture)) as GUITexture;

		(GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(FadeInOut)) as FadeInOut).fadeOut();
		
		yield return new WaitForSeconds(1.0f);
		
		(playerManage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut)) as n_Scene_Field_MusicFadeInOut).FadeOut_Music(sceneMusicName);

		changePlayerBattleMode_cash.enabled = true;
		thirdPersonController_cash.enabled  = true;
		thirdPersonController_normal_cash.enabled  = true;
		healthBar_cash.enabled 				= true;
		menu_Main_cash.enabled 				= true;
		guiTexture_cash.enabled				= true;

		yield return new WaitForSeconds(0.06f);
		
		GameObject MainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		
		(MainCamera_cash.GetComponent(typeof(Camera)) as Camera).enabled = true;
		
		
		(player_cash.GetComponent(typeof(n_Scene_Field_Manage)) as n_Scene_Field_Manage).SceneField_PlayerSpawn_No = SceneField_PlayerSpawn_No_Next;
		
		// The total wait from the call to the load is 1.0 + 0.06 + 2.0 = 3.06 seconds, plus the
		// frame each yield adds.
		yield return new WaitForSeconds(2.0f);
		
		Application.LoadLevel(next_SceneField_Name);

	}
	
}
