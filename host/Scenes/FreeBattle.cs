/*
 * Builds the free-battle scenes and the tables they read. Boss numbers index fbNames and fbTypes
 * in parallel, fbReady splits them into the groups each FB_Ready_Enemy scene offers, and FBTexts
 * fills label fields by matching field names against fbTexts and fbDisp. FB_Select gets the two
 * menus with enemy, map, music and level tables; each ready scene builds a boss source per group
 * member, holding an FBBoss prefab and a voice child; the arenas get the controller with level,
 * reward and win-voice tables, the level and reward tables both sized by FBLevels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	// Free battle: FB_Select (the opponent list n_FreeBattle_1st_New and the set-up n_FreeBattle_2nd_New),
	// the FB_Ready_Enemy_* scenes (FB_Ready_Enemy_Controll) and the arena maps (n_FreeBattle_Controll);
	// the free-battle databases: opponents, levels, rewards, maps, music, and the bosses' prefabs.
	public static partial class Scenes
	{
		/// <summary>The opponents by boss number (n_FreeBattle_1st_New's slots): name and the boss's character type.</summary>
		static readonly string[] fbNames = {
			"Rifia", "Rifia II", "Rifia III", "Arwin", "Arwin II", "Arwin III", "Yulia", "Yulia II", "Yulia III",
			"Shelia", "Shelia II", "Shelia III", "Yumiru", "Yumiru II", "Yumiru III", "Kimera", "Cheios Dragon", "Arukere",
			"Gurugvey", "Lesser Dragoon", "Volkeino", "Dark Beast Rainase", "VanGuard", "DoomRiot",
			"Kairu", "Kairu II", "Kairu III", "Yuifan", "Yuifan II", "Yuifan III", "Valdos", "Mito", "Reia" };
		/// <summary>
		/// Same length and order as fbNames, 33 entries: boss number n is fbNames[n] with type
		/// fbTypes[n], e.g. 16 is Cheios Dragon with CharType.CheiosDragon.
		/// </summary>
		static readonly CharType[] fbTypes = {
			CharType.Rifia, CharType.Rifia, CharType.Rifia, CharType.Awien, CharType.Awien, CharType.Awien, CharType.Aoi, CharType.Aoi, CharType.Aoi,
			CharType.Futaba, CharType.Futaba, CharType.Futaba, CharType.Satomi, CharType.Satomi, CharType.Satomi, CharType.Kimera, CharType.CheiosDragon, CharType.Basilisk_Arukere,
			CharType.Meglonops, CharType.LesserDragoon, CharType.Volkeino, CharType.Rainase, CharType.VanGuard, CharType.DoomRiot,
			CharType.Kairu, CharType.Kairu, CharType.Kairu, CharType.Yuifan, CharType.Yuifan, CharType.Yuifan, CharType.Valdos, CharType.Mito, CharType.Reia };

		/// <summary>Each FB_Ready_Enemy scene's opponents by FB_CharDB_Collect_No (n_FreeBattle_2nd_New picks the scene, n_FreeBattle_1st_New the number).</summary>
		static readonly Dictionary<string, int[]> fbReady = new Dictionary<string, int[]> {
			{ "Rifia", new[] { 0, 1, 2 } }, { "Arwin", new[] { 3, 4, 5 } }, { "Yulia", new[] { 6, 7, 8 } }, { "Shelia", new[] { 9, 10, 11 } },
			{ "Yumiru", new[] { 12, 13, 14 } }, { "GroundMonster", new[] { 15, 16, 18 } }, { "Naga", new[] { 17 } }, { "WingMonster", new[] { 19, 20, 21 } },
			{ "Omega", new[] { 23, 22 } }, { "Kairu", new[] { 24, 25, 26 } }, { "Yuifan", new[] { 27, 28, 29 } },
			{ "Valdos", new[] { 30 } }, { "Mito", new[] { 31 } }, { "Reia", new[] { 32 } } };

		/// <summary>
		/// Map index i pairs FBMaps[i] with fbMapNames[i]; the FB_Select map table and each ready
		/// scene's scene-name table both number maps this way, so the two arrays must stay the same
		/// length.
		/// </summary>
		public static readonly string[] FBMaps = { "FB_Map_Colosseum", "FB_Map_Ruins" };
		static readonly string[][] fbMapNames = { new[] { "闘技場", "Colosseum" }, new[] { "遺跡", "Ruins" } };
		/// <summary>
		/// Each entry is a display name and its BGM_Ready scene name, numbered by position as
		/// id_Music.
		/// </summary>
		static readonly string[][] fbMusic = { new[] { "Meluvia", "BGM_Ready_Meluvia" }, new[] { "Renart Forest", "BGM_Ready_RenartForest" }, new[] { "Clehaim Cave", "BGM_Ready_ClehaimCave" } };
		const int FBLevels = 46;    // release_FBBossLv stops at 45

		static readonly Dictionary<string, string[]> fbTexts = new Dictionary<string, string[]> {
			{ "titleFB", new[] { "フリーバトル", "Free Battle" } }, { "selectOpposition", new[] { "対戦相手を選ぶ", "Choose an opponent" } },
			{ "disp_Battle", new[] { "バトル", "Battle" } }, { "disp_Cancel", new[] { "やめる", "Cancel" } },
			{ "disp_Strength", new[] { "強さ", "Strength" } }, { "battle_Start", new[] { "開始", "Start" } },
			{ "disp_Get_FBp", new[] { "獲得FBポイント", "FB points" } }, { "disp_Get_Item", new[] { "獲得アイテム", "Item" } },
			{ "disp_Quan", new[] { "個", "pcs" } }, { "disp_None", new[] { "なし", "None" } } };
		/// <summary>
		/// Maps a label field's name, stripped of disp_, _2nd and _3rd, to the first tier's boss
		/// number; FBTexts adds 1 or 2 for the later tiers.
		/// </summary>
		static readonly Dictionary<string, int> fbDisp = new Dictionary<string, int> {
			{ "Rifia", 0 }, { "Arwin", 3 }, { "Yulia", 6 }, { "Shelia", 9 }, { "Yumiru", 12 }, { "Valdos", 30 }, { "Reia", 32 }, { "Kimera", 15 },
			{ "CheiosDrgon", 16 }, { "Arukere", 17 }, { "Gurugvey", 18 }, { "LesserDragoon", 19 }, { "Volkeino", 20 }, { "DarkBeastRainase", 21 },
			{ "VanGuard", 22 }, { "DoomRiot", 23 }, { "Kairu", 24 }, { "Yuifan", 27 }, { "Mito", 31 } };

		/// <summary>A menu's texts: the free-battle list, the opponents' names (disp_Rifia, disp_Rifia_2nd ...), both languages.</summary>
		static void FBTexts(Component c)
		{
			// Only string[] fields are touched, and a field found in neither table keeps what it
			// already held.
			foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(string[])))
			{
				string[] t; int no;
				// e.g. disp_Rifia_2nd gives the key Rifia.
				string key = f.Name.Replace("disp_", "").Replace("_2nd", "").Replace("_3rd", "");
				// An exact field name in fbTexts wins over fbDisp, and ToArray gives each field
				// its own copy of the pair.
				if (fbTexts.TryGetValue(f.Name, out t)) f.SetValue(c, t.ToArray());
				else if (fbDisp.TryGetValue(key, out no))
				{
					// For disp_Rifia_2nd: 0 + 1 = 1, so both language slots hold Rifia II, since
					// opponent names have only one form here.
					no += f.Name.EndsWith("_2nd") ? 1 : f.Name.EndsWith("_3rd") ? 2 : 0;
					f.SetValue(c, new[] { fbNames[no], fbNames[no] });
				}
			}
		}

		/// <summary>A menu scene's spawn point (n_Scene_Field_PlayerPos_FBSelect): at the menus' number it switches on the scene's camera and clears the flag that chose it.</summary>
		static void MenuSpawn(int no = -10) { Obj("PlayerPos_" + no, "Untagged", new Vector3(0, 0, -5)).Add<n_Scene_Field_PlayerPos_FBSelect>(s => s.SceneField_PlayerSpawn_No_local = no); }

		/// <summary>FB_Select: the opponent list and set-up menus on one object, their camera, the spawn points.</summary>
		[Scene("FB_Select")]
		static void FBSelect()
		{
			// Readies the persistent player and camera as a field does before the menu objects are
			// made.
			FieldPlayer();
			Obj("FB_Select_Camera", "FB_Select_Camera").Add<Camera>(c => c.enabled = false);
			// One spawn point for each of the numbers -10 and 0.
			MenuSpawn(-10); MenuSpawn(0);
			GameObject enemies = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("FreeBattle_EnemyDataBase");
				p.Add<n_FreeBattle_EnemyDataBase>(d =>
				{
					// Ids are boss numbers, so row n describes fbNames[n].
					d.free_Battle_EnemyDataBase = fbNames.Select((n, i) => new FREE_BATTLE_ENEMY_DATA { id_FB_Enemy = i, bossEnemy_Name = n }).ToArray();
					Placeholders.Fill(d);
					// Runs after Placeholders.Fill, reading the texture each row holds at that
					// point.
					foreach (FREE_BATTLE_ENEMY_DATA e in d.free_Battle_EnemyDataBase) e.FB_EnemyTexture.name = e.bossEnemy_Name;    // the preview reads as the opponent's name
				});
				return p;
			});
			GameObject menu = Obj("FreeBattle_Menu", "FreeBattle_Menu");
			menu.Add<n_FreeBattle_1st_New>(m => m.freeBattle_Enemy_DataBase_Prefab = enemies);
			menu.Add<n_FreeBattle_2nd_New>(m =>
			{
				m.BossMapField_DataBase_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("FreeBattle_MapDataBase");
					p.Add<n_FreeBattle_MapDataBase>(d =>
					{
						// Map ids are positions in FBMaps, with the two-language name from the
						// same index.
						d.bossMapField_Database = FBMaps.Select((s, i) => new BOSS_MAP_FIELD { id_Map = i, boss_SceneName = s, map_Name = fbMapNames[i] }).ToArray();
						Placeholders.Fill(d);
						foreach (BOSS_MAP_FIELD f in d.bossMapField_Database) f.map_Image.name = f.map_Name[1];
					});
					return p;
				});
				m.FreeBattleMusic_DataBase_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("FreeBattleMusic_DataBase");
					p.Add<n_FreeBattle_MusicDataBase>(d => d.freeBattleMusic_DataBase = fbMusic.Select((s, i) => new FREE_BATTLE_MUSIC { id_Music = i, music_Name = s[0], bgmReady_SceneName = s[1] }).ToArray());
					return p;
				});
				// The same rows FBArena gives the controller, built by a separate FBLevelDB call.
				m.freeBattleEnemy_Lv_DataBase_Prefab = FBLevelDB();
			});
			// Called after both Add calls, so the texts are written onto components whose
			// configure delegates have already run.
			FBTexts(menu.GetComponent<n_FreeBattle_1st_New>());
			FBTexts(menu.GetComponent<n_FreeBattle_2nd_New>());
		}

		/// <summary>FB_Ready_Enemy_*: the chosen group's boss sources (FB_Enemy_DB_Collect) and the map scene names.</summary>
		[Scene("FB_Ready_Enemy_Rifia", "FB_Ready_Enemy_Arwin", "FB_Ready_Enemy_Yulia", "FB_Ready_Enemy_Shelia", "FB_Ready_Enemy_Yumiru", "FB_Ready_Enemy_GroundMonster",
			"FB_Ready_Enemy_Naga", "FB_Ready_Enemy_WingMonster", "FB_Ready_Enemy_Omega", "FB_Ready_Enemy_Kairu", "FB_Ready_Enemy_Yuifan",
			"FB_Ready_Enemy_Valdos", "FB_Ready_Enemy_Mito", "FB_Ready_Enemy_Reia")]
		static void FBReady(string name)
		{
			// Strips the FB_Ready_Enemy_ prefix, so FB_Ready_Enemy_Omega looks up Omega and gets
			// bosses 23 then 22, DoomRiot before VanGuard.
			int[] bosses = fbReady[name.Substring("FB_Ready_Enemy_".Length)];
			// One boss source per number, kept in the group's order.
			Obj("FB_Enemy_DB_Collect", "FB_Enemy_DB_Collect").Add<FB_Enemy_DB_Collect>(c => c.FB_Enemy_CharDB_Src_Prefab = bosses.Select(FBSource).ToArray());
			Obj("FB_Ready_Enemy_Controll").Add<FB_Ready_Enemy_Controll>(c => c.FB_Map_SceneName_DB_Prefab = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("FB_Map_SceneName_DB");
				// map_Name takes the English name, index 1 of each fbMapNames pair.
				p.Add<n_FreeBattle_MapDataBase_SceneName>(d => d.FB_Map_SceneNmae_DB = FBMaps.Select((s, i) => new FB_Map_SceneName { map_id = i, map_Name = fbMapNames[i][1], map_SceneName = s }).ToArray());
				return p;
			}));
		}

		/// <summary>A boss source: kept into the map scene (n_DontDestroy_SceneData), holding the boss prefab and, as a child, the boss's voices.</summary>
		static GameObject FBSource(int boss)
		{
			return Engine.Prefab(() =>
			{
				// e.g. boss 22 gives FB_Enemy_DB_Src_VanGuard.
				GameObject s = new GameObject("FB_Enemy_DB_Src_" + fbNames[boss]) { tag = "FB_Enemy_DB_Src" };
				s.Add<n_DontDestroy_SceneData>();
				s.Add<n_DestroyGameObgect>();
				s.Add<FB_Enemy_DB_Src>(x => x.FB_Enemy_Char_DB = FBBoss(boss));
				GameObject v = new GameObject("FB_EnemyVoice_DB_New") { tag = "FB_EnemyVoice_DB_New" };
				// The voice DB is a child of the source, so one prefab carries both the boss and
				// its voices.
				v.transform.parent = s.transform;
				v.Add<n_DestroyGameObgect>();
				v.Add<n_FB_EnemyVoice_New_DB>(d =>
				{
					d.FB_E_Name = fbNames[boss];
					// Each voice list is sized to one slot before Placeholders.Fill runs on the
					// component.
					d.voE_Atk1 = new AudioClip[1]; d.voE_MgAtk1 = new AudioClip[1]; d.voE_MgAtk2 = new AudioClip[1]; d.voE_Damage = new AudioClip[1]; d.voE_Death = new AudioClip[1];
					Placeholders.Fill(d);
				});
				return s;
			});
		}

		/// <summary>A free-battle boss: Status_Boss1 (stats set by the level row), AIset_Boss1 with the enemies' shot, its exp popup.</summary>
		static GameObject FBBoss(int boss)
		{
			return Engine.Prefab(() =>
			{
				GameObject b = new GameObject("Boss_" + fbNames[boss]) { tag = "Enemy" };
				b.Add<CharacterController>();
				b.Add<Animation>()["dieAnimation"].length = 1f;
				b.Add<n_EnemyType>(t => t.enemyType = ENEMY_TYPE.Boss_1);
				// The boss number picks the character type from fbTypes.
				b.Add<Status_Boss1>(s => s.charType = fbTypes[boss]);
				b.Add<AIset_Boss1>(a =>
				{
					// The three bullet slots share one EnemyShot transform, while the melee slot
					// gets the result of a separate EnemyShot call.
					a.bulletPrefab_1 = a.bulletPrefab_2 = a.bulletPrefab_3 = EnemyShot().transform;
					a.DirectATK_MeleePrefab = EnemyShot();
					a.longRange_Battle_flg = true;
				});
				b.Add<n_GainEXP_Boss1>(g => g.exp_PopUp_1st_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("Exp_PopUp");
					p.Add<n_Exp_PopUp>(x => { x.lifebar = Label("Exp_Label"); x.offset = Vector3.up; });
					return p;
				}));
				b.Add<n_DestroyGameObgect>();
				return b;
			});
		}

		/// <summary>The level rows: the boss's stats at strength Lv 1..46.</summary>
		static GameObject FBLevelDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("FreeBattleEnemy_Lv_DataBase");
				// Row i grows linearly, mystic exp by integer division: i = 10 gives 1650 HP, 46
				// attack, 22 defence, 50 magic attack, 250 exp and 4 mystic exp; the last row, i =
				// 45, gives 6900 HP, 186 attack, 92 defence, 190 magic attack, 950 exp and 11
				// mystic exp.
				p.Add<n_FreeBattle_Enemy_Lv_DataBase>(d => d.freeBattleEnemy_Lv_DataBase = Enumerable.Range(0, FBLevels).Select(i => new FREE_BATTLE_ENEMY_LV
				{
					id_EnemyLv = i, set_maxHealth = 150 + 150 * i, set_atk = 6 + 4 * i, set_def = 2 + 2 * i, set_matk = 10 + 4 * i, set_mdef = 2 + 2 * i,
					set_expGain = 50 + 20 * i, set_mysticExpGain = 2 + i / 5,
				}).ToArray());
				return p;
			});
		}

		/// <summary>The arenas' own objects: the free-battle controller with its level, reward and win-voice tables, the boss spawn, the result spot and its camera.</summary>
		[Scene("FB_Map_Colosseum", "FB_Map_Ruins", Order = 1)]
		static void FBArena()
		{
			BattleCommon();
			// Spawn point 0 sits ten units behind the centre, 20 units along z from the boss
			// spawn.
			Obj("PlayerPos_0", "Untagged", new Vector3(0, 0, -10)).Add<n_Scene_Field_PlayerPos>();
			Obj("Boss_Spawn_Position", "Boss_Spawn_Position", new Vector3(0, 0, 10));
			// The result spot's tag differs from its name, and the controller below looks it up by
			// the tag.
			Obj("FB_AfterPosition", "FB_AfterPosition_Player", new Vector3(0, 0, -20));
			// Three units behind and 1.5 above the result spot; both its camera and its rotator
			// start disabled.
			GameObject sub = Obj("SubRotateCamera", "SubRotateCamera", new Vector3(0, 1.5f, -23));
			sub.Add<Camera>(c => c.enabled = false);
			sub.Add<n_SubRotate_Camera>(c => { c.enabled = false; c.circleAxis = Vector3.up; c.circleAngle = 10; });
			Obj("BGM_Data", "BGM_Data").Add<n_BGM_Ready_FieldBoss_DB>();
			GameObject fb = Obj("FreeBattle_Controll", "FreeBattle_Controll");
			fb.Add<AudioSource>();
			fb.Add<n_FreeBattle_Controll>(c =>
			{
				c.freeBattleEnemy_Lv_DataBase_Prefab = FBLevelDB();
				c.freeBattle_GetBP_DataBase_Prefab = Engine.Prefab(() =>
				{
					// Row i pays 10 + 2i FB points and 1 + i/10 Potions with integer division: row
					// 0 gives 10 and 1, row 10 gives 30 and 2, row 45 gives 100 and 5.
					GameObject p = new GameObject("FreeBattle_GetBP_DataBase");
					// Each level pays FB points and Potions (item 1), more at higher levels.
					p.Add<n_FreeBattle_GetBP_DataBase>(d => d.FB_Get_DataBase = Enumerable.Range(0, FBLevels).Select(i => new FB_GET_BP
					{
						BP_Award = 10 + 2 * i, id_ItemGet = 1, quantity_Item = 1 + i / 10, itemGet_Name = new[] { "回復薬", "Potion" },
					}).ToArray());
					return p;
				});
				// Both lookups find objects created earlier in this method by tag, so those Obj
				// calls must stay before the controller is added.
				c.Boss_Spawn_Position_Prefab = GameObject.FindGameObjectWithTag("Boss_Spawn_Position");
				c.FB_AfterPosition_Prefab = GameObject.FindGameObjectWithTag("FB_AfterPosition_Player");
				c.FB_Win_Voice_DB_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("FB_Win_Voice_DB");
					// Each WIN_VOICE entry the component already holds gets a one-slot vo_Win
					// array before Placeholders.Fill runs on it.
					p.Add<n_FB_ALL_WinVoice_DB>(d => { foreach (WIN_VOICE w in d.FB_Win_Voice) w.vo_Win = new AudioClip[1]; Placeholders.Fill(d); });
					return p;
				});
				// Fills the controller's label fields the same way as the FB_Select menus.
				FBTexts(c);
			});
		}
	}
}
