/*
 * Builds the objects the game keeps between scenes: Player_Manage with its managers and databases,
 * the title's player model, the main camera, the joystick, the resolution object, the sound
 * systems and the player voice data, and then calls TitleData. TitleData makes the voice,
 * character and saber databases; it is also the Title_Scene_2nd builder, where it does nothing if
 * a CharDB object already exists. ItemDB, MysticDB and QuestDB build prefab databases indexed by
 * id, with names from Names and the item, equipment and mystic tables. PlayerModel assembles a
 * player object for one style.
 */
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
			pm.Add<n_Player_Status_Manage>(StatusValues);
			pm.Add<n_Inventory>(c =>
			{
				c.database = ItemDB();
				c.disp_Use = new[] { "使う", "Use" }; c.disp_SellingPrice = new[] { "売値", "Sell" };
				c.teleportParticle1 = Engine.Prefab(() => new GameObject("Teleport_Particle"));
				c.Msg_NotHealItem_PopUp_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("Msg_NotHealItem_PopUp");
					p.Add<n_Not_HealItem_Message>(m => { m.disp_In_FB = new[] { "フリーバトル中は", "In free battle" }; m.disp_UnUse = new[] { "回復アイテムを使えません", "heal items can't be used" }; });
					return p;
				});
			});
			pm.Add<n_Inventory_Equip>(c => { c.disp_Set = new[] { "装備する", "Wear" }; c.disp_UnSet = new[] { "外す", "Take off" }; });
			pm.Add<n_MysticSystem>(c =>
			{
				c.mysticDataBase_Prefab = MysticDB();
				c.disp_Set = new[] { "セット", "Set" }; c.unSet = new[] { "外す", "Unset" };
				c.mysticLvUp_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("MysticLvUp_PopUp");
					p.Add<n_MysticLvUp_popUp>(m => m.LevelUp_Prefab = Engine.Prefab(() => { GameObject l = new GameObject("MysticLvUp_Label"); l.Add<UILabel>(u => u.text = "Mystic Lv Up!"); return l; }));
					return p;
				});
			});
			pm.Add<n_DressChangeSystem>(c =>
			{
				// Forty-four style flags, all starting false.
				c.styleON_flg = new bool[44];
				c.school_Normal_Style = new[] { "制服", "School" }; c.school_W1_Style = new[] { "冬服", "Winter" }; c.school_W2_Style = new[] { "コート", "Coat" };
				c.school_S1_Style = new[] { "夏服", "Summer" }; c.school_S2_Style = new[] { "体操服", "Gym" }; c.resortStyle = new[] { "水着", "Resort" };
				c.normalStyle = new[] { "ノーマル", "Normal" }; c.armerStyle = new[] { "アーマー", "Armor" }; c.assaultStyle = new[] { "アサルト", "Assault" };
				c.lightStyle = new[] { "ライト", "Light" }; c.berserkStyle = new[] { "バーサーク", "Berserk" }; c.casualStyle = new[] { "私服", "Casual" };
				c.flameStyle = new[] { "炎", "Flame" }; c.iceStyle = new[] { "氷", "Ice" }; c.windStyle = new[] { "風", "Wind" };
				c.groundStyle = new[] { "地", "Ground" }; c.holyStyle = new[] { "聖", "Holy" }; c.darknessStyle = new[] { "闇", "Darkness" };
				c.releaseStyle = new[] { "スタイル解放", "Release style" }; c.styleChange = new[] { "着替える", "Change style" };
				c.ForExchangeFBPoint = new[] { "150 FBポイントで", "For 150 FB points" }; c.ThisStyleReleased = new[] { "このスタイルを解放します", "this style is released" };
				c.FBPointShortage = new[] { "FBポイントが足りません", "Not enough FB points" };
				// The chained assignment makes one prefab and gives that same prefab to all four
				// effect fields.
				c.effect_StyleChange1 = c.effect_StyleChange2 = c.effect_StyleChange3 = c.effect_StyleChange4 = Engine.Prefab(() => new GameObject("StyleChange_Effect"));
			});
			pm.Add<n_QuestManage_Player>(c =>
			{
				c.questDataBase_Prefab = QuestDB();
				c.th_subQuestExp = new[] { 50, 120, 200, 300, 420, 560, 720, 900 };
				c.disp_QuanTai = new[] { "回", " times" }; c.dicp_QuanKo = new[] { "個", " pcs" };    // a row's count: a hunt's defeats, a gather's pieces
				c.disp_Main = new[] { "メイン", "Main" }; c.disp_Fin = new[] { "達成", "Done" }; c.disp_NotFin = new[] { "未達成", "Not yet" };
				c.toubatu_Quan = new[] { "討伐数 ", "Defeat " }; c.needed_Quan = new[] { "必要数 ", "Needed " }; c.current_Quan = new[] { "現在 ", "Now " };
				c.reward = new[] { "報酬 ", "Reward " }; c.disp_ReportReady = new[] { "報告できます", "Ready to report" };
				c.place = new[] { "採取場所: ", "Found at: " }; c.place_Appear = new[] { "出現エリア: ", "Appears in: " };    // the details' place line: a gather's, a hunt's
				// Uses the same list layout as Rows in the guild: row i at 110 × (i − 1), from 0
				// to 990.
				for (int i = 1; i <= 10; i++) c.GetType().GetField("questRequest" + i + "_y").SetValue(c, 110f * (i - 1));
			});
			pm.Add<n_Warehouse_Item_Data>();
			pm.Add<n_TeleportAble_PlayerManage>();
			pm.Add<n_FreeBattle_PlayerManage>();
			pm.Add<n_FreeBattle_Setting>();
			pm.Add<n_Tutorial_PlayerManage>();
			pm.Add<n_Enemy_LvSet_Manage>(c => c.Enemy_LvSet_DataBase_Prefab = EnemyLvSetDB());
			pm.Add<n_SceneMusic_AfterBoss>();
			pm.Add<n_Player_Death_Normal_ResDisp>(DeathTexts);
			// The field HUD and menu stay off in the title; n_BGM_Ready_Controll turns them on.
			pm.Add<n_Menu_Main>(c => { c.enabled = false; c.menuButton_x = 115; c.width_ = 1000; });
			pm.Add<n_HealthBar>(c => { c.enabled = false; c.mpFigurePosition = new Vector2(0, 45.6f); });
			pm.Add<n_StatusWindow>();

			// The title's player is Rifia's first style (the title CharDB's row 0), its stance button off until a model replaces it.
			PlayerModel(charas[0], 0).GetComponent<n_ChangePlayerBattleMode>().enabled = false;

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
			// The stick's screen rectangle is 160 × 160 pixels, with its corner 40 pixels in from
			// the screen origin, and it starts hidden.
			stick.Add<GUITexture>(c => { c.enabled = false; c.pixelRect = new Rect(40, 40, 160, 160); });
			stick.Add<Joystick>();
			GameObject res = Obj("SET_Resolution_Display", "SET_Resolution_Display");
			res.Add<n_DontDestroy_SceneData>();
			res.Add<n_DestroyGameObgect>();

			SoundSystems(true);
			// This runs after SoundSystems(true) and relies on an object tagged VoiceSystem_Player
			// existing by then.
			GameObject.FindGameObjectWithTag("VoiceSystem_Player").Add<n_VoiceSystem_Player>();
			GameObject voices = Obj("AllPlayer_Voice_DB", "AllPlayer_Voice_DB");
			voices.Add<n_DontDestroy_SceneData>();
			// Each prefab is made once here and shared by every field it fills.
			GameObject atk = Engine.Prefab(() => Voice("AtkVoice_Prefab")), mg = Engine.Prefab(() => Voice("MgVoice_Prefab"));
			voices.Add<n_AllPlayer_Voice_DB>(c =>
			{
				// Every public GameObject field of the voice database is filled. Names containing
				// "Atk" get the attack prefab and all others get the magic one; the match is
				// case-sensitive, so a field spelled with lowercase "atk" would get the magic
				// prefab.
				foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
					f.SetValue(c, f.Name.Contains("Atk") ? atk : mg);
			});
			// TitleData runs last here. Title_Scene_2nd also runs it on its own, and there the
			// CharDB check keeps the data from being made twice.
			TitleData();
		}

		/// <summary>What every title makes anew (the menus that go back to the title destroy it): character and voice data.</summary>
		[Scene("Title_Scene_2nd")]
		static void TitleData()
		{
			if (GameObject.FindGameObjectWithTag("CharDB")) return;    // a host start in Title_Scene_2nd comes through Title_Scene
			Voice("AtkVoice_Prefab");
			Voice("MgVoice_Prefab");
			CharDB(charas[0]);    // Rifia's styles: the new game's row 3 is style id 6, which n_NewGame_Menu_1st releases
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
			// Any tag other than AtkVoice_Prefab gets the magic voice database. The attack
			// database gets a one-slot style-change clip array before AtkVoices runs on it.
			if (tag == "AtkVoice_Prefab") v.Add<n_Player_AtkVoice_DB>(d => { d.vo_StyleChange = new AudioClip[1]; AtkVoices(d); }); else v.Add<n_Player_MgVoice_DB>();
			return v;
		}

		/// <summary>A character model in style k: the player object with its controllers, as CharDB's prefabs hold it.</summary>
		static GameObject PlayerModel(Chara c, int k)
		{
			GameObject p = Obj("Player_" + c.Type, "Player");
			p.Add<n_DontDestroy_SceneData>();
			// id and guild_id both take the style id, and the model and style-flag numbers both
			// take k.
			p.Add<n_CharInfo>(i => { i.id = i.guild_id = StyleId(c, k); i.model_YousoNo = i.selectStyle_flgNo = k; i.charName = c.Name; i.charType = c.Type; });
			p.Add<n_Scene_Field_Manage>();
			p.Add<CharacterController>();
			p.Add<ThirdPersonController>();
			p.Add<n_ThirdPersonController_normal>();
			// Seven magic levels, one for each row of the seven-row mystic database built below
			// (ids 0 to 6).
			p.Add<n_AttackTrigger>(c => { c.availableMagic_Lv = new int[7]; SwordHits(c); });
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
					// 28 usable rows with ids 0 to 27, so the highest named id (27, Return Wing)
					// is the last row. Each row's id equals its index, which the indexed edits
					// below rely on.
					d.usableItem = Enumerable.Range(0, 28).Select(i => new Usable { itemID = i, itemName = Names(i, items) }).ToArray();
					d.usableItem[1].hpRecover = 50;
					// The home's crafting recipes (n_Compound_Item_1st / n_Compound_Equip_1st slot 0): materials and counts.
					d.usableItem[4].material_ID = new[] { 1, 3, 0 }; d.usableItem[4].material_ID_NeedQuan = new[] { 2, 1, 0 };
					// Only rows 1 and 13 get recovery values; every other row keeps its defaults.
					d.usableItem[13].hpRecover = 100; d.usableItem[13].mpRecover = 50;
					foreach (int i in new[] { 1, 13, 27 }) d.usableItem[i].available = true;    // the ids n_Inventory.UseItem heals with or sends home on
					// 23 equipment rows with ids 0 to 22. Every row except the empty id 0 gets
					// attack 5, and only rows 2 (armor) and 22 (accessory) get a type set below.
					d.equipment = Enumerable.Range(0, 23).Select(i => new Equip { equipID = i, itemName = Names(i, equips), attack = i == 0 ? 0 : 5 }).ToArray();
					d.equipment[3].material_ID = new[] { 1, 2, 0 }; d.equipment[3].material_ID_NeedQuan = new[] { 1, 1, 0 };
					d.equipment[2].EquipmentType = Equip.EqType.Armor;
					d.equipment[2].defense = 6;
					d.equipment[22].EquipmentType = Equip.EqType.Accessory;
					d.equipment[22].magicDefense = 4;
					Placeholders.Fill(d);
					// This runs after Placeholders.Fill and uses the English name at index 1, so
					// row 0's icon is named with an empty string and row 5's is named No.5.
					foreach (Usable u in d.usableItem) u.icon.name = u.itemName[1];    // icons read as the item's name on the screen
					foreach (Equip e in d.equipment) e.icon.name = e.itemName[1];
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
					// Seven rows with ids 0 to 6, with the attribution cast straight from the id.
					// Row 0 has an empty saber name; each other row uses the English mystic name
					// plus " Saber", for example Flame Mystic Saber.
					d.mystic_DataBase = Enumerable.Range(0, 7).Select(i => new MYSTIC_DATABASE
					{
						mysticID = i, mysticName = Names(i, mystics), attribution = (MYSTIC_DATABASE.AttributionType)i,
						saberName = i == 0 ? "" : mystics[i][1] + " Saber", mp_LV1 = 5, mp_LV2 = 10, mp_LV3 = 20,
					}).ToArray();
					Spells(d);
					Placeholders.Fill(d);
					// Picture names also use the English name and are set after Placeholders.Fill.
					foreach (MYSTIC_DATABASE m in d.mystic_DataBase) m.mystic_Picture.name = m.mysticName[1];
				});
				return p;
			});
		}

		static GameObject QuestDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Quest_DataBase");
				p.Add<n_Quest_DataBase>(d =>
				{
					// Sixty rows with ids 0 to 59. Worked row 7: level 1 + 7 / 4 = 2, type 1
					// (Gather, since 7 is odd), progress 3 + 7 % 5 = 5, reward 700 cash and 70
					// exp. Progress cycles from 3 to 7, and levels run from 1 to 15.
					d.quest_DataBase = Enumerable.Range(0, 60).Select(i => new QUEST_DATABASE
					{
						questDataBase_No = i, questID = i, questLv = 1 + i / 4, questType = (QUEST_TYPE)(i % 2), quest_MS_Type = QUEST_MS_TYPE.subQ,
						questTypeName = i % 2 == 0 ? new[] { "討伐", "Hunt" } : new[] { "採取", "Gather" }, questMterialPlace = new[] { "レナート森", "Renart Forest" },
						questName = i == 0 ? new[] { "", "" } : new[] { "依頼 " + i, "Quest " + i }, questProgress = 3 + i % 5,
						questRewardCash = 100 * i, questRewardExp = 10 * i, subQuest_Add_Exp = 20, quest_ItemID = 3,
					}).ToArray();
					// Each rank's main quest is its area boss (n_Quest_Accept.Register counts them up to id 59); every quest pays a Potion, a main quest a Guard Ring too.
					d.questMain_Manage = new[] { 9, 18, 25, 34, 43, 53, 59, 0 };
					// The filter skips the trailing 0, leaving seven main quests, each turned into
					// a one-step Hunt.
					foreach (int m in d.questMain_Manage.Where(m => m > 0)) { QUEST_DATABASE q = d.quest_DataBase[m]; q.quest_MS_Type = QUEST_MS_TYPE.mainQ; q.questType = QUEST_TYPE.Battle; q.questTypeName = new[] { "討伐", "Hunt" }; q.questProgress = 1; }
					// This must follow the main-quest loop because it reads quest_MS_Type. If it
					// ran earlier, no quest would be main yet and none would get the ring.
					foreach (QUEST_DATABASE q in d.quest_DataBase) { q.questRewardItemID = new[] { 1 }; q.questRewardEquipID = q.quest_MS_Type == QUEST_MS_TYPE.mainQ ? new[] { 22 } : new int[0]; }
					Placeholders.Fill(d);
				});
				return p;
			});
		}

		static readonly Dictionary<int, string[]> items = new Dictionary<int, string[]> {
			{ 1, new[] { "回復薬", "Potion" } }, { 2, new[] { "魔力水", "Ether" } }, { 3, new[] { "解毒草", "Antidote" } }, { 4, new[] { "上回復薬", "Hi-Potion" } }, { 13, new[] { "霊薬", "Elixir" } }, { 27, new[] { "帰還の翼", "Return Wing" } } };
		static readonly Dictionary<int, string[]> equips = new Dictionary<int, string[]> {
			{ 2, new[] { "旅人の服", "Traveler's Clothes" } }, { 3, new[] { "鉄の剣", "Iron Sword" } }, { 22, new[] { "守りの指輪", "Guard Ring" } } };
		static readonly Dictionary<int, string[]> mystics = new Dictionary<int, string[]> {
			{ 1, new[] { "炎の秘石", "Flame Mystic" } }, { 2, new[] { "水の秘石", "Aqua Mystic" } }, { 3, new[] { "風の秘石", "Wind Mystic" } },
			{ 4, new[] { "地の秘石", "Ground Mystic" } }, { 5, new[] { "聖の秘石", "Holy Mystic" } }, { 6, new[] { "闇の秘石", "Dark Mystic" } } };

		/// <summary>A row's name in both languages: the named rows, blank for id 0 (an empty slot), a numbered name for the rest.</summary>
		static string[] Names(int id, Dictionary<int, string[]> named)
		{
			string[] n;
			// A named id returns the table's own array, so rows with the same id share it. Id 0
			// gives two empty strings, and an unnamed id such as 5 gives No.5 in both languages.
			return named.TryGetValue(id, out n) ? n : new[] { id == 0 ? "" : "No." + id, id == 0 ? "" : "No." + id };
		}
	}
}
