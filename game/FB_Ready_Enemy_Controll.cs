/*
 * Sets up a free battle. On start it reads the chosen map, BGM and character-database index from
 * the settings component on the object tagged Player_Manage. It then spawns the matching enemy
 * database prefab, restores the player's menu flags and mesh visibility, and loads the map scene
 * 0.1 seconds later. FB_Map_SceneName_DB_Prefab is not found by tag, so it must be assigned before
 * Start runs.
 */
using UnityEngine;
using System.Collections;

public class FB_Ready_Enemy_Controll : MonoBehaviour {
	
	public GameObject player_Manage_cash;
	public n_FreeBattle_Setting freeBattle_Setting_cash;
	public int map_No_copy2;
	public int bgm_No_copy2;
	public int FB_CharDB_Collect_No_copy2;
	
	public GameObject FB_Enemy_DB_Collect_Prefab;
	public FB_Enemy_DB_Collect FB_Enemy_DB_Collect_cash;
	
	public GameObject FB_Map_SceneName_DB_Prefab;
	public n_FreeBattle_MapDataBase_SceneName freeBattle_MapDataBase_SceneName_cash;
	

	
	/// <summary>
	/// Clears the shop/guild menu flag on the menu, health bar, battle mode, controller, joystick
	/// and camera components. It then turns the player's skinned meshes back on. Objects tagged
	/// Player_Manage, Player, SingleJoystick and MainCamera must exist, or the component lookups
	/// fail.
	/// </summary>
	public virtual void FreeBattle_SceneStart (){
		int num;

		GameObject[] FreeBattle_Mesh_body ;

		GameObject Player_Manage_bki = GameObject.FindGameObjectWithTag("Player_Manage");

		n_Menu_Main Menu_Main_cash = (n_Menu_Main)Player_Manage_bki.GetComponent(typeof(n_Menu_Main));
		n_HealthBar HealthBar_cash= (n_HealthBar)Player_Manage_bki.GetComponent(typeof(n_HealthBar));;

		GameObject Player_bki =  GameObject.FindGameObjectWithTag ("Player");

		n_ChangePlayerBattleMode changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)Player_bki.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal controller_cash = (n_ThirdPersonController_normal)Player_bki.GetComponent(typeof(n_ThirdPersonController_normal));;
		Joystick  Joystick_cash = (Joystick)GameObject.FindGameObjectWithTag ("SingleJoystick").GetComponent(typeof(Joystick));

		GameObject SBattleCamera_bki =  GameObject.FindGameObjectWithTag ("MainCamera");
		SpringFollowCamera  SpringFollowCamera_cash = (SpringFollowCamera)SBattleCamera_bki.GetComponent(typeof(SpringFollowCamera));;
	
		n_CharInfo  CharInfo_cash = (n_CharInfo)Player_bki.GetComponent(typeof(n_CharInfo));;
		
		Menu_Main_cash.shopGuildMenu_copy_flg = false;
		HealthBar_cash.shopGuildMenu_copy_flg = false;
		changePlayerBattleMode_cash.shopGuildMenu_copy_flg = false;
		controller_cash.guildShopMenuMain_copy_flg  = false;
		Joystick_cash.shopGuildMenu_copy_flg = false;
		SpringFollowCamera_cash.shopGuildMenu_copy_flg = false;                       
		 
		

		
		// Each object tagged PlayerBody is expected to carry a SkinnedMeshRenderer for the cast to
		// work.
		FreeBattle_Mesh_body = GameObject.FindGameObjectsWithTag("PlayerBody");
		for(num = 0 ; FreeBattle_Mesh_body.Length > num ; num ++ ){
			((Renderer) FreeBattle_Mesh_body[num].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
		}
		
		// A Valdos character gets every PlayerSword object shown; any other type only has the
		// first one found shown, and only if one exists.
		if(CharInfo_cash.charType == CharType.Valdos){
			GameObject[] PlayerSw_Mesh_Body ;
			PlayerSw_Mesh_Body = GameObject.FindGameObjectsWithTag("PlayerSword");
			for(int i= 0 ; PlayerSw_Mesh_Body.Length > i ; i ++ ){
				((Renderer) PlayerSw_Mesh_Body[i].GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			}
		}else{
			if(GameObject.FindGameObjectWithTag("PlayerSword") ){			
				((Renderer) GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			}
		}
		
	}
	
	public virtual IEnumerator  Start (){
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		freeBattle_Setting_cash = (n_FreeBattle_Setting)player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting));;
	
		FB_Enemy_DB_Collect_Prefab = GameObject.FindGameObjectWithTag("FB_Enemy_DB_Collect");
		FB_Enemy_DB_Collect_cash = (FB_Enemy_DB_Collect)FB_Enemy_DB_Collect_Prefab.GetComponent(typeof(FB_Enemy_DB_Collect));
		
		freeBattle_MapDataBase_SceneName_cash = (n_FreeBattle_MapDataBase_SceneName)FB_Map_SceneName_DB_Prefab.GetComponent(typeof(n_FreeBattle_MapDataBase_SceneName));
		
		map_No_copy2 = freeBattle_Setting_cash.map_No_copy;
		 
		bgm_No_copy2 = freeBattle_Setting_cash.bgm_No_copy;

		FB_CharDB_Collect_No_copy2 =freeBattle_Setting_cash.FB_CharDB_Collect_No_copy;
				
		// The stored index selects the prefab, so 2 spawns the third entry; it must lie within the
		// array bounds.
		Instantiate(FB_Enemy_DB_Collect_cash.FB_Enemy_CharDB_Src_Prefab[FB_CharDB_Collect_No_copy2]);

		FreeBattle_SceneStart ();
		// The scene load waits 0.1 seconds, so it runs on a later frame than the setup above.
		yield return new WaitForSeconds (0.1f);
		SceneChange(map_No_copy2);
		
	}
	
	public virtual void SceneChange ( int map_No_copy  ){
		// The map index selects an entry by position, so map 1 loads the scene named in the second
		// entry.
		Application.LoadLevel(freeBattle_MapDataBase_SceneName_cash.FB_Map_SceneNmae_DB[map_No_copy].map_SceneName);
	}
	
	public virtual void Main (){}
	
}
