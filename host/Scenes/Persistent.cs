using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	// The persistent objects that Title_Scene makes once and keeps across scenes.
	public static partial class Scenes
	{
		/// <summary>What Title_Scene makes once and keeps across scenes (n_DontDestroy_SceneData).</summary>
		public static void Persistent()
		{
			GameObject pm = Obj("Player_Manage", "Player_Manage");
			pm.Add<n_DontDestroy_SceneData>();
			pm.Add<n_DestroyGameObgect>();
			pm.Add<AudioSource>();
			pm.Add<n_Language_Controll>();
			pm.Add<n_Config_PlayerManage>();
			pm.Add<n_CharChange_PlayerManage>();
			pm.Add<n_CharChange_Manage>(c => c.charChange_Manage = new bool[10]);
			pm.Add<n_Scene_Field_Manage>();
			pm.Add<n_Scene_Field_MusicFadeInOut>();
			pm.Add<n_Player_Status_Manage>();
			pm.Add<n_Inventory>(c => c.database = ItemDB());
			pm.Add<n_Inventory_Equip>();
			pm.Add<n_MysticSystem>(c => c.mysticDataBase_Prefab = MysticDB());
			pm.Add<n_DressChangeSystem>(c => c.styleON_flg = new bool[44]);
			pm.Add<n_QuestManage_Player>(c => c.questDataBase_Prefab = Engine.Prefab(() => { GameObject p = new GameObject("Quest_DataBase"); p.Add<n_Quest_DataBase>(); return p; }));
			pm.Add<n_Warehouse_Item_Data>();
			pm.Add<n_TeleportAble_PlayerManage>();
			pm.Add<n_FreeBattle_PlayerManage>();
			pm.Add<n_FreeBattle_Setting>();
			pm.Add<n_Tutorial_PlayerManage>();
			pm.Add<n_Enemy_LvSet_Manage>();
			pm.Add<n_SceneMusic_AfterBoss>();
			pm.Add<n_Player_Death_Normal_ResDisp>();
			// The field HUD and menu stay off in the title; n_BGM_Ready_Controll turns them on.
			pm.Add<n_Menu_Main>(c => c.enabled = false);
			pm.Add<n_HealthBar>(c => c.enabled = false);
			pm.Add<n_StatusWindow>();

			// The title's player is character 0, its stance button off until a model replaces it.
			PlayerModel(0).GetComponent<n_ChangePlayerBattleMode>().enabled = false;

			GameObject cam = Obj("Main Camera", "MainCamera");
			cam.Add<Camera>();
			cam.Add<n_DontDestroy_SceneData>();
			cam.Add<n_DestroyGameObgect>();
			cam.Add<FadeInOut_White>();
			cam.Add<FadeInOut>();
			cam.Add<SpringFollowCamera>();
			cam.Add<n_SpringFollowCamera_normal>(c => c.enabled = false);

			GameObject stick = Obj("SingleJoystick", "SingleJoystick");
			stick.Add<n_DontDestroy_SceneData>();
			stick.Add<n_DestroyGameObgect>();
			stick.Add<GUITexture>(c => c.enabled = false);
			stick.Add<Joystick>();
			GameObject res = Obj("SET_Resolution_Display", "SET_Resolution_Display");
			res.Add<n_DontDestroy_SceneData>();
			res.Add<n_DestroyGameObgect>();

			SoundSystems(true);
			GameObject.FindGameObjectWithTag("VoiceSystem_Player").Add<n_VoiceSystem_Player>();
			GameObject voices = Obj("AllPlayer_Voice_DB", "AllPlayer_Voice_DB");
			voices.Add<n_DontDestroy_SceneData>();
			GameObject atk = Engine.Prefab(() => Voice("AtkVoice_Prefab")), mg = Engine.Prefab(() => Voice("MgVoice_Prefab"));
			voices.Add<n_AllPlayer_Voice_DB>(c =>
			{
				foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
					f.SetValue(c, f.Name.Contains("Atk") ? atk : mg);
			});
			TitleData();
		}

		/// <summary>What every title makes anew (the menus that go back to the title destroy it): character and voice data.</summary>
		[Scene("Title_Scene_2nd")]
		static void TitleData()
		{
			if (GameObject.FindGameObjectWithTag("CharDB")) return;    // a host start in Title_Scene_2nd comes through Title_Scene
			Voice("AtkVoice_Prefab");
			Voice("MgVoice_Prefab");
			GameObject db = Obj("CharDB", "CharDB");
			db.Add<n_DontDestroy_SceneData>();
			db.Add<n_DestroyGameObgect>();
			db.Add<n_CharDB>(c => c.char_DB = Enumerable.Range(0, 10).Select(CharRow).ToArray());
			GameObject saber = Obj("SaberMaterial_DB", "SaberMaterial_DB");
			saber.Add<n_DontDestroy_SceneData>();
			saber.Add<n_DestroyGameObgect>();
			saber.Add<n_SaberMaterial_DB>();
		}

		static GameObject Voice(string tag)
		{
			GameObject v = Obj(tag, tag);
			v.Add<n_DontDestroy_SceneData>();
			v.Add<n_DestroyGameObgect>();
			if (tag == "AtkVoice_Prefab") v.Add<n_Player_AtkVoice_DB>(); else v.Add<n_Player_MgVoice_DB>();
			return v;
		}

		static CHAR_DB CharRow(int i)
		{
			return new CHAR_DB
			{
				id = i, charName = ((CharType)i).ToString(), styleName = "Style " + i, charType = (CharType)i,
				charModel = Engine.Prefab(() => PlayerModel(i)),
				coefficientHP = 0.2f, correctMaxMagicPoint = 10,
				correctDistance_nor = 2.16f, correctHeight_nor = 1.2f, correctDistance_bat = 2.32f, correctHeight_bat = 1.4f,
			};
		}

		/// <summary>A character model: the player object with its controllers, as CharDB's prefabs hold it.</summary>
		static GameObject PlayerModel(int i)
		{
			GameObject p = Obj("Player_" + (CharType)i, "Player");
			p.Add<n_DontDestroy_SceneData>();
			p.Add<n_CharInfo>(c => { c.id = i; c.model_YousoNo = i; c.charName = ((CharType)i).ToString(); c.charType = (CharType)i; });
			p.Add<n_Scene_Field_Manage>();
			p.Add<CharacterController>();
			p.Add<ThirdPersonController>();
			p.Add<n_ThirdPersonController_normal>();
			p.Add<n_AttackTrigger>(c => c.availableMagic_Lv = new int[7]);
			p.Add<n_ChangePlayerBattleMode>();
			Obj("Sword", "PlayerSword", default(Vector3), p.transform).Add<SkinnedMeshRenderer>();
			return p;
		}

		static GameObject ItemDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Item_DataBase");
				p.Add<n_ItemData>(d =>
				{
					d.usableItem = Enumerable.Range(0, 28).Select(i => new Usable { itemID = i, itemName = Names(i, items) }).ToArray();
					d.usableItem[1].hpRecover = 50;
					d.equipment = Enumerable.Range(0, 23).Select(i => new Equip { equipID = i, itemName = Names(i, equips), attack = i == 0 ? 0 : 5 }).ToArray();
					d.equipment[2].EquipmentType = Equip.EqType.Armor;
					d.equipment[22].EquipmentType = Equip.EqType.Accessory;
					Placeholders.Fill(d);
				});
				return p;
			});
		}

		static GameObject MysticDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Mystic_DataBase");
				p.Add<n_Mystic_DataBase>(d =>
				{
					d.mystic_DataBase = Enumerable.Range(0, 7).Select(i => new MYSTIC_DATABASE
					{
						mysticID = i, mysticName = Names(i, mystics), attribution = (MYSTIC_DATABASE.AttributionType)i,
						saberName = i == 0 ? "" : mystics[i][1] + " Saber", mp_LV1 = 5, mp_LV2 = 10, mp_LV3 = 20,
					}).ToArray();
					Placeholders.Fill(d);
				});
				return p;
			});
		}

		static readonly Dictionary<int, string[]> items = new Dictionary<int, string[]> {
			{ 1, new[] { "回復薬", "Potion" } }, { 2, new[] { "魔力水", "Ether" } }, { 3, new[] { "解毒草", "Antidote" } }, { 27, new[] { "帰還の翼", "Return Wing" } } };
		static readonly Dictionary<int, string[]> equips = new Dictionary<int, string[]> {
			{ 2, new[] { "旅人の服", "Traveler's Clothes" } }, { 22, new[] { "守りの指輪", "Guard Ring" } } };
		static readonly Dictionary<int, string[]> mystics = new Dictionary<int, string[]> {
			{ 1, new[] { "炎の秘石", "Flame Mystic" } }, { 2, new[] { "水の秘石", "Aqua Mystic" } }, { 3, new[] { "風の秘石", "Wind Mystic" } },
			{ 4, new[] { "地の秘石", "Ground Mystic" } }, { 5, new[] { "聖の秘石", "Holy Mystic" } }, { 6, new[] { "闇の秘石", "Dark Mystic" } } };

		/// <summary>A row's name in both languages: the named rows, blank for id 0 (an empty slot), a numbered name for the rest.</summary>
		static string[] Names(int id, Dictionary<int, string[]> named)
		{
			string[] n;
			return named.TryGetValue(id, out n) ? n : new[] { id == 0 ? "" : "No." + id, id == 0 ? "" : "No." + id };
		}
	}
}
