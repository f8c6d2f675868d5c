/*
 * Rebuilds the player character and then loads another scene. Start calls Cash_Obj to look up and
 * cache shared objects by tag, which both coroutines read, so it has to come first. Start then
 * runs one of two coroutines, chosen by the manager's charChange_flg. Each coroutine replaces the
 * Player model with one from the character database and points the cameras, attack trigger, dress
 * system, equipment and voice components at it. It also rescales HP and MP to that character's
 * modifiers. The normal path uses the stored model index, spawn number and scene name; the
 * character-change path always uses entry 0, spawn 0 and "Home_Area_1", and also clears the
 * shop/guild menu flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class n_CharChange_SeparateControll : MonoBehaviour
{
	/// <summary>
	/// Object tagged Player_Manage. The status, equipment, dress, mystic, menu and health-bar
	/// components used below are all read from it.
	/// </summary>
	public GameObject player_Manage_cash;
	public n_CharChange_PlayerManage charChange_PlayerManage_cash;
	/// <summary>
	/// Main camera found by tag. Both coroutines read its two follow-camera components from it.
	/// </summary>
	public GameObject mainCamera_cash;
	public GameObject charDB_Prefab;
	public n_CharDB charDB_cash;
	/// <summary>
	/// Index into charDB_cash.char_DB. As an int it is copied by value in Cash_Obj, so later
	/// changes on the manager are not seen here.
	/// </summary>
	public int model_YousoNo_copy;
	public n_Player_Status_Manage player_Status_Manage_cash;

	/// <summary>
	/// Each lookup is chained straight into GetComponent. If no object carries one of these tags,
	/// the next call fails and the fields after it stay unset.
	/// </summary>
	public virtual void Cash_Obj()
	{
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage) player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
		model_YousoNo_copy = charChange_PlayerManage_cash.model_YousoNo_copy;
		charDB_Prefab = GameObject.FindGameObjectWithTag("CharDB");
		charDB_cash = (n_CharDB) charDB_Prefab.GetComponent(typeof(n_CharDB));
		mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		player_Status_Manage_cash = (n_Player_Status_Manage) player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
	}

	public virtual void Start()
	{
		Cash_Obj();
		// The flag is set before either coroutine starts. The character-change path sets it again
		// later.
		player_Status_Manage_cash.Load_JustAgter_flg = true;
		// The flag picks the path and is cleared straight away, so a later Start takes the normal
		// path unless the flag is set again.
		if(charChange_PlayerManage_cash.charChange_flg)
		{
			charChange_PlayerManage_cash.charChange_flg = false;
			StartCoroutine(Load_Process_2nd_CharChange_New());
		}
		else
		{
			StartCoroutine(Load_Process_2nd_New());
		}
	}
	
	/// <summary>
	/// Loads the scene by name with Unity's Application.LoadLevel. Nothing after this call in a
	/// coroutine is expected to matter.
	/// </summary>
	public virtual void SceneChange( string SceneName )
	{
		Application.LoadLevel(SceneName);
	}

	public virtual IEnumerator Load_Process_2nd_New()
	{
		// The old player's position and rotation are read before CharChage_Delete is called on it.
		// The new model is then spawned with that same pose.
		var tempPlayerTransform = (Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform));
		var _char_info = (n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		_char_info.CharChage_Delete();

		UnityEngine.Object.Instantiate(charDB_cash.char_DB[model_YousoNo_copy].charModel, tempPlayerTransform.position, tempPlayerTransform.rotation);

		// After this 0.2 s wait, the Player tag is looked up again. Everything below is wired to
		// whatever object that search returns at that point.
		yield return new WaitForSeconds(0.2f);
		var player_cash = GameObject.FindGameObjectWithTag("Player");
		var springfollow_cash = (SpringFollowCamera)this.mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		var springfollow_normal_cash = (n_SpringFollowCamera_normal) this.mainCamera_cash.GetComponent(typeof(n_SpringFollowCamera_normal));
		
		var attackTrigger_player = (n_AttackTrigger) player_cash.GetComponent(typeof(n_AttackTrigger));
		
		var charDBmanage = (n_MysticSystem) player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		var dressSystem = (n_DressChangeSystem) player_Manage_cash.GetComponent(typeof(n_DressChangeSystem));

		// Both the battle and normal follow cameras are given the same new transform as their
		// target.
		springfollow_cash.target = (Transform)player_cash.GetComponent(typeof(Transform));
		springfollow_normal_cash.target = (Transform)player_cash.GetComponent(typeof(Transform));

		attackTrigger_player.mysticDataBase = (n_Mystic_DataBase)charDBmanage.mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase));
		dressSystem.display2DTexture_id_ModelYousoNo = model_YousoNo_copy;
		dressSystem.StyleSelectButton_Set(model_YousoNo_copy);

		// Undoes the current character's bonus while keeping the fill ratio. For example, hp 50 of
		// max 200 with base 100 gives 50*100/200 = 25, and max becomes 100. MP is handled the same
		// way on the next two lines.
		player_Status_Manage_cash.hitPoint = player_Status_Manage_cash.hitPoint * player_Status_Manage_cash.base_maxHitPoint / player_Status_Manage_cash.maxHitPoint;
		player_Status_Manage_cash.maxHitPoint = player_Status_Manage_cash.base_maxHitPoint;
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * player_Status_Manage_cash.base_maxMagicPoint / player_Status_Manage_cash.maxMagicPoint;
		player_Status_Manage_cash.maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint;

		//DBに基づいて増減

		var temp_maxHitPoint = player_Status_Manage_cash.base_maxHitPoint * (1+charDB_cash.char_DB[model_YousoNo_copy].coefficientHP);
		// HP is scaled by (1 + coefficientHP), while MP gets a flat correction added. For example,
		// base HP 100 with coefficient 1 gives a max of 200, and base MP 80 with a correction of
		// 20 gives 100.
		var temp_maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint + charDB_cash.char_DB[model_YousoNo_copy].correctMaxMagicPoint;

		// Re-applies the ratio against the new maximum. Continuing the example, hp 25*200/100 =
		// 50, and mp 40*100/80 = 50. HP and its maximum are cast to int, while MP is not.
		player_Status_Manage_cash.hitPoint = (int)(player_Status_Manage_cash.hitPoint * temp_maxHitPoint / player_Status_Manage_cash.base_maxHitPoint);
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * temp_maxMagicPoint / player_Status_Manage_cash.base_maxMagicPoint;
		player_Status_Manage_cash.maxHitPoint = (int)temp_maxHitPoint;
		player_Status_Manage_cash.maxMagicPoint = temp_maxMagicPoint;

		//カメラ

		springfollow_normal_cash.distance = charDB_cash.char_DB[model_YousoNo_copy].correctDistance_nor;
		springfollow_normal_cash.height = charDB_cash.char_DB[model_YousoNo_copy].correctHeight_nor;
		// The battle camera takes the _bat distance and height, and the normal camera takes the
		// _nor values. Both come from the same database entry.
		springfollow_cash.distance = charDB_cash.char_DB[model_YousoNo_copy].correctDistance_bat;
		springfollow_cash.height = charDB_cash.char_DB[model_YousoNo_copy].correctHeight_bat;

		//インベントリーシステムとスロットをDBから置き換え

		var equip_cash = (n_Inventory_Equip) player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		
		// The three cache refreshes run before SetValueEquip. This way the equipment is applied
		// after the equipment, dress and saber-material data have been re-read.
		equip_cash.Cash_CharDB();
		dressSystem.Cash_CharDB();
		charDBmanage.Cash_SaberMaterial_DB();

		equip_cash.SetValueEquip();
		// A short 0.02 s pause separates equipping from voice setup.
		yield return new WaitForSeconds(0.02f);
		// This call first points the voice system at the current attack and magic voice databases.
		// Only then does each component re-cache its voice data.
		SelectVoice_SetDB_NewSetting();
		attackTrigger_player.VoiceData_Cash();
		var charContrl = (ThirdPersonController) player_cash.GetComponent(typeof(ThirdPersonController));
		charContrl.VoiceData_Cash();
		player_Status_Manage_cash.VoiceData_Cash();
		var n_charContrl = (n_ChangePlayerBattleMode) player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_charContrl.VoiceData_Cash();
		var n_charContrl_nor = (n_ThirdPersonController_normal) player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		n_charContrl_nor.VoiceData_Cash();
		var field_Manage = (n_Scene_Field_Manage)player_cash.GetComponent(typeof(n_Scene_Field_Manage));
		// The saved spawn point is used for the next scene.
		field_Manage.SceneField_PlayerSpawn_No = charChange_PlayerManage_cash.L_spawn_No_copy;
		// A final 0.2 s wait passes before the saved scene is loaded.
		yield return new WaitForSeconds(0.2f);
		SceneChange(charChange_PlayerManage_cash.L_sceneChange_Name_copy);
	}

///////ここからキャラのみ変更分

	public virtual IEnumerator Load_Process_2nd_CharChange_New()
	{
		var tempPlayerTransform = (Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform));
		var _char_info = (n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		_char_info.CharChage_Delete();

		// This path always spawns database entry 0 and ignores model_YousoNo_copy. The dress
		// system, stats and cameras below also all use entry 0.
		UnityEngine.Object.Instantiate(charDB_cash.char_DB[0].charModel, tempPlayerTransform.position, tempPlayerTransform.rotation);

		yield return new WaitForSeconds(0.2f);
		var player_cash = GameObject.FindGameObjectWithTag("Player");
		var springfollow_cash = (SpringFollowCamera)this.mainCamera_cash.GetComponent(typeof(SpringFollowCamera));
		var springfollow_normal_cash = (n_SpringFollowCamera_normal) this.mainCamera_cash.GetComponent(typeof(n_SpringFollowCamera_normal));
		
		var attackTrigger_player = (n_AttackTrigger) player_cash.GetComponent(typeof(n_AttackTrigger));
		
		var charDBmanage = (n_MysticSystem) player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		var dressSystem = (n_DressChangeSystem) player_Manage_cash.GetComponent(typeof(n_DressChangeSystem));

		springfollow_cash.target = (Transform)player_cash.GetComponent(typeof(Transform));
		springfollow_normal_cash.target = (Transform)player_cash.GetComponent(typeof(Transform));

		attackTrigger_player.mysticDataBase = (n_Mystic_DataBase)charDBmanage.mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase));
		// The dress display and style buttons are reset to entry 0, matching the spawned model.
		dressSystem.display2DTexture_id_ModelYousoNo = 0;
		dressSystem.StyleSelectButton_Set(0);

		player_Status_Manage_cash.hitPoint = player_Status_Manage_cash.hitPoint * player_Status_Manage_cash.base_maxHitPoint / player_Status_Manage_cash.maxHitPoint;
		player_Status_Manage_cash.maxHitPoint = player_Status_Manage_cash.base_maxHitPoint;
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * player_Status_Manage_cash.base_maxMagicPoint / player_Status_Manage_cash.maxMagicPoint;
		player_Status_Manage_cash.maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint;

		//DBに基づいて増減
		var temp_maxHitPoint = player_Status_Manage_cash.base_maxHitPoint * (1+charDB_cash.char_DB[0].coefficientHP);
		var temp_maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint + charDB_cash.char_DB[0].correctMaxMagicPoint;

		player_Status_Manage_cash.hitPoint = (int)(player_Status_Manage_cash.hitPoint * temp_maxHitPoint / player_Status_Manage_cash.base_maxHitPoint);
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * temp_maxMagicPoint / player_Status_Manage_cash.base_maxMagicPoint;
		player_Status_Manage_cash.maxHitPoint = (int)temp_maxHitPoint;
		player_Status_Manage_cash.maxMagicPoint = temp_maxMagicPoint;

		//カメラ

		springfollow_normal_cash.distance = charDB_cash.char_DB[0].correctDistance_nor;
		springfollow_normal_cash.height = charDB_cash.char_DB[0].correctHeight_nor;
		springfollow_cash.distance = charDB_cash.char_DB[0].correctDistance_bat;
		springfollow_cash.height = charDB_cash.char_DB[0].correctHeight_bat;

		//インベントリーシステムとスロットをDBから置き換え

		var equip_cash = (n_Inventory_Equip) player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		
		equip_cash.Cash_CharDB();
		dressSystem.Cash_CharDB();
		charDBmanage.Cash_SaberMaterial_DB();

		equip_cash.SetValueEquip();

		yield return new WaitForSeconds(0.02f);
		SelectVoice_SetDB_NewSetting();
		attackTrigger_player.VoiceData_Cash();
		var charContrl = (ThirdPersonController) player_cash.GetComponent(typeof(ThirdPersonController));
		charContrl.VoiceData_Cash();
		player_Status_Manage_cash.VoiceData_Cash();
		var n_charContrl = (n_ChangePlayerBattleMode) player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_charContrl.VoiceData_Cash();
		var n_charContrl_nor = (n_ThirdPersonController_normal) player_cash.GetComponent(typeof(n_ThirdPersonController_normal));
		n_charContrl_nor.VoiceData_Cash();
		var field_Manage = (n_Scene_Field_Manage)player_cash.GetComponent(typeof(n_Scene_Field_Manage));
		// The spawn point is forced to 0 instead of the saved spawn number.
		field_Manage.SceneField_PlayerSpawn_No = 0;
		// Fetches n_Player_Status_Manage again from the Player_Manage object and sets
		// Load_JustAgter_flg once more, after the reload work above.
		var player_Status = (n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
		player_Status.Load_JustAgter_flg = true;
		var playerMenuMain_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		var playerHealthBar_cash = (n_HealthBar)player_Manage_cash.GetComponent(typeof(n_HealthBar));
		var joystick_cash = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		// This local variable shadows the mainCamera_cash field and looks the camera up by tag
		// again.
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		var springFollowCamera_cash = (SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));

		// Clears shop/guild menu flags on four components: the menu, the health bar, the joystick
		// and the battle follow camera.
		playerMenuMain_cash.shopGuildMenu_copy_flg = false;
		playerHealthBar_cash.shopGuildMenu_copy_flg = false;
		joystick_cash.shopGuildMenu_copy_flg = false;
		springFollowCamera_cash.shopGuildMenu_copy_flg = false;

		yield return new WaitForSeconds(0.2f);
		// The destination scene here is fixed, unlike the saved name used by the normal path.
		SceneChange("Home_Area_1");
	}

	/// <summary>
	/// Finds the player voice system by tag and fills in four of its fields. These are the attack
	/// and magic voice database objects, found by their own tags, and the database components on
	/// each.
	/// </summary>
	public virtual void SelectVoice_SetDB_NewSetting()
	{
		n_VoiceSystem_Player voiceSystemPlayer_cash = null;
		voiceSystemPlayer_cash =  (n_VoiceSystem_Player) GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(n_VoiceSystem_Player));

		voiceSystemPlayer_cash.cuPlayer_AthVoiceDB_Prefab = GameObject.FindGameObjectWithTag("AtkVoice_Prefab");
		voiceSystemPlayer_cash.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystemPlayer_cash.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
		voiceSystemPlayer_cash.cuPlayer_MgVoiceDB_Prefab = GameObject.FindGameObjectWithTag("MgVoice_Prefab");
		voiceSystemPlayer_cash.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)voiceSystemPlayer_cash.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
	}
	public virtual void Main(){}
}
