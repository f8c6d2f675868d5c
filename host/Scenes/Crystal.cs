/*
 * Builds the save crystal for the two field scenes that have a built place, plus the forest's
 * enemy-strength switch. Crystal looks the scene up in places, moves the load spot beside the
 * crystal and gives the crystal its save, registration, top-menu and teleport-menu components, all
 * fed from the same Place row. The teleport list and the strength list share one reflection-based
 * layout, and TeleportDB turns each places row into a teleport entry numbered by its index.
 * Crystal runs at Order 1, after the Order 0 field builder has made the Load_JustAfter_Pos object
 * it moves.
 */
using System.Linq;
using UnityEngine;

namespace Host
{
	// The save crystals of the field scenes that have one (n_Crystal_TopMenu with its teleport list
	// n_TeleportMenu_Main and its registration n_TeleportCrystal_RegisteManage), the teleport
	// database the lists read, and the enemy difficulty menu (n_Enemy_LvSet_Controll) of the forest.
	public static partial class Scenes
	{
		/// <summary>A crystal's place: its teleporter, scene, spawn number (its Load_JustAfter_Pos) and music.</summary>
		sealed class Place
		{
			/// <summary>
			/// Name is the two-language pair, Japanese first and English second, the shape the
			/// menus' string[] fields take.
			/// </summary>
			public string[] Name; public string Scene; public int Spawn; public SceneName_Type Music;
			public Place(string ja, string en, string scene, int spawn, SceneName_Type music) { Name = new[] { ja, en }; Scene = scene; Spawn = spawn; Music = music; }
		}

		/// <summary>The teleporters by TeleportArea_TYPE: Area_0 the town a new game unlocks; only the first two scenes are built.</summary>
		static readonly Place[] places =
		{
			new Place("メルヴィア", "Meluvia", "TownArea_1", 20, SceneName_Type.Meluvia),
			new Place("レナートの森", "Renart Forest", "ForestArea_1", 21, SceneName_Type.RenartForest),
			new Place("クレハイム洞窟", "Clehaim Cave", "CaveArea_1", 22, SceneName_Type.ClehaimCave),
			new Place("グリーネ雪原", "Greene Snow", "SnowArea_1", 23, SceneName_Type.GreeneSnow),
			new Place("氷の洞窟", "Ice Cave", "IceCaveArea_1", 24, SceneName_Type.IceCave),
			new Place("ラナート砂漠", "Ranert Desert", "DesertArea_1", 25, SceneName_Type.RanertDesert),
			new Place("クロー台地", "Kuloor Tablelands", "TableLandsArea_1", 26, SceneName_Type.KuloorTblLands),
			new Place("キルフェ高原", "Kirufe Plateau", "PlateauArea_1", 27, SceneName_Type.KirufePlateau),
		};

		[Scene("TownArea_1", "ForestArea_1", Order = 1)]
		static void Crystal(string name)
		{
			// The Scene attribute limits name to the first two rows, so area is 0 for TownArea_1
			// or 1 for ForestArea_1; the same index is the TeleportArea_TYPE registered below and
			// the id TeleportDB gives that row.
			int area = places.ToList().FindIndex(p => p.Scene == name);
			Place place = places[area];
			Vector3 at = new Vector3(10, 0, 10);

			// The spot next to the crystal: where a return from saving, a load and a teleport put the player.
			GameObject spot = GameObject.FindGameObjectWithTag("Load_JustAfter_Pos");
			// Three units in front of the crystal on z puts the spot at (10, 0, 7), outside the
			// crystal's 1.5-unit trigger sphere.
			spot.transform.position = at + new Vector3(0, 0, -3);
			// The spot carries the same spawn number that n_Save_Place stores below, both taken
			// from the one Place row.
			spot.Add<n_Scene_Field_PlayerPos>(s => s.SceneField_PlayerSpawn_No_local = place.Spawn);

			GameObject crystal = Obj("Crystal", "CrystalBlue_CheckPoint", at);
			crystal.Add<SphereCollider>(c => { c.isTrigger = true; c.radius = 1.5f; });
			crystal.Add<n_Save_Place>(s => { s.place_Name = place.Name; s.scene_Name = place.Scene; s.spawn_No = place.Spawn; s.SceneMusic = place.Music; });
			crystal.Add<n_TeleportCrystal_RegisteManage>(r => r.teleportCrystal_No = (TeleportArea_TYPE)area);
			crystal.Add<n_Crystal_TopMenu>(m =>
			{
				m.disp_Access = new[] { "アクセス", "Access" };
				m.disp_battleOff = new[] { "バトルモードを解除すると", "Turn off battle mode" };
				m.disp_CanAccess = new[] { "アクセスできます", "to access the crystal" };
				m.title_Crystal = new[] { "クリスタル", "Crystal" };
				m.disp_Teleport = new[] { "テレポート", "Teleport" };
				m.disp_Save = new[] { "セーブ", "Save" };
				m.disp_Cancel = new[] { "キャンセル", "Cancel" };
				m.shopItemTitle_Gr_width = 400; m.shopItemTitle_Gr_height = 60; m.shopItemTitle_HB_width = 400; m.shopItemTitle_HB_height = 60;
				m.homeMenu_Title_x = 20; m.homeMenu_Title_width = 300; m.homeMenu_Title_height = 50;
				m.batOff_MSG_Gr_x = 340; m.batOff_MSG_Gr_y = 560; m.batOff_MSG_Gr_width = 600; m.batOff_MSG_Gr_height = 120;
				m.batOff_MSG_BK_width = 600; m.batOff_MSG_BK_height = 120;
				m.batOff_MSG1_x = 20; m.batOff_MSG1_y = 10; m.batOff_MSG1_width = 560; m.batOff_MSG1_height = 50;
				m.batOff_MSG2_x = 20; m.batOff_MSG2_y = 60; m.batOff_MSG2_width = 560; m.batOff_MSG2_height = 50;
				m.sideGr_y = 120; m.sideGr_width = 300; m.sideGr_height = 320; m.sideMenuBK_width = 300; m.sideMenuBK_height = 320;
				m.button0_x = m.button1_x = m.button2_x = 20; m.button0_y = 20; m.button1_y = 120; m.button2_y = 220;
				m.button0_width = m.button1_width = m.button2_width = 260; m.button0_height = m.button1_height = m.button2_height = 80;
			});
			crystal.Add<n_TeleportMenu_Main>(t =>
			{
				t.title_Teleport = new[] { "テレポート", "Teleport" };
				t.disp_Teleport = new[] { "テレポートする", "Go" };
				t.disp_Cancel = new[] { "やめる", "Stay" };
				t.areaName_ArrayNo = Enumerable.Range(0, 7).Select(i => (TeleportArea_TYPE)i).ToArray();
				t.teleportDataBese_Prefab = TeleportDB();
				t.teleportParticle1 = Engine.Prefab(() => new GameObject("Teleport_Particle1"));
				ListLayout(t);
			});

			// Only the forest also gets the strength menu, placed at x = -10, on the other side
			// from the crystal.
			if (name == "ForestArea_1")
			{
				GameObject lvSet = Obj("Enemy_LvSet", "Enemy_LvSet", new Vector3(-10, 0, 10));
				lvSet.Add<BoxCollider>(c => { c.isTrigger = true; c.size = new Vector3(2, 2, 2); });
				lvSet.Add<n_Enemy_LvSet_Controll>(l =>
				{
					// The strength list reuses the teleport list's title and particle field names,
					// which is what lets ListLayout lay out both.
					l.title_Teleport = new[] { "敵の強さ", "Enemy Level" };
					l.teleportParticle1 = Engine.Prefab(() => new GameObject("LvSet_Particle1"));
					ListLayout(l);
				});
			}
		}

		/// <summary>The teleport list's layout, shared by the difficulty list: seven rows of 70 px, the confirm box below.</summary>
		static void ListLayout(Component list)
		{
			// Fields are found by name through reflection, so each name set here must be a public
			// float field of the passed component; a missing name makes GetField return null and
			// the SetValue call throw.
			System.Action<string, float> set = (f, v) => list.GetType().GetField(f).SetValue(list, v);
			foreach (var kv in new[] { ("shopItemTitle_Gr_width", 400f), ("shopItemTitle_Gr_height", 60f), ("shopItemTitle_HB_width", 400f), ("shopItemTitle_HB_height", 60f),
				("homeMenu_Title_x", 20f), ("homeMenu_Title_width", 300f), ("homeMenu_Title_height", 50f),
				("questRequestDisp_y", 100f), ("questRequestDisp_width", 700f), ("questRequestDisp_height", 500f), ("qR_scrollPos_Height", 0f),
				("qR_Bk_width", 600f), ("qR_Bk_height", 60f), ("qR_Button_Mwdx", 60f), ("qR_Close_x", 1180f), ("qR_Close_y", 100f), ("qR_Close_width", 60f), ("qR_Close_height", 60f),
				("TelepoComf_Gr_x", -400f), ("TelepoComf_Gr_width", 400f), ("TelepoComf_Gr_height", 100f), ("TelepoComf_BK_width", 400f), ("TelepoComf_BK_height", 100f),
				("TelepoComf_Yes_x", 20f), ("TelepoComf_Yes_y", 10f), ("TelepoComf_Yes_width", 170f), ("TelepoComf_Yes_height", 80f),
				("TelepoComf_No_x", 210f), ("TelepoComf_No_y", 10f), ("TelepoComf_No_width", 170f), ("TelepoComf_No_height", 80f) })
				set(kv.Item1, kv.Item2);
			// Row i+1 sits at y = 10 + 70i, so 10, 80, 150 up to 430 for the seventh row; each
			// area label sits 40 right and 10 down inside its row.
			for (int i = 0; i < 7; i++)
			{
				set("questRequest" + (i + 1) + "_y", 10 + 70 * i);
				set("areaName" + i + "_dx", 40); set("areaName" + i + "_dy", 10);
			}
		}

		static GameObject TeleportDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Teleport_DataBase");
				// Ids are the row indexes, and the BGM scene name joins BGM_Ready_ with the enum
				// name, so SceneName_Type.Meluvia gives BGM_Ready_Meluvia.
				p.Add<n_Teleport_DataBase>(d => d.teleportAreaData = places.Select((pl, i) => new TELEPORT_AREA
				{
					id = i, tAreaName = pl.Name, tSceneName = pl.Scene, tSpawnNo = pl.Spawn, bgmReady_SceneName = "BGM_Ready_" + pl.Music,
				}).ToArray());
				return p;
			});
		}

		/// <summary>Enemy stats per strength setting (n_Enemy_LvSet_Manage.Enemy_LvSet_DataBase_Prefab), rows in ENEMY_LV_SYSTEM order.</summary>
		static GameObject EnemyLvSetDB()
		{
			return Engine.Prefab(() =>
			{
				GameObject p = new GameObject("Enemy_LvSet_DataBase");
				// Each stat grows linearly from row 0; the last row, i = 6, has 4000 HP, 150
				// attack and magic attack, 100 defence and magic defence, 800 exp, 11 mystic exp
				// and 900 cash.
				p.Add<n_Enemy_LvSet_DB>(d => d.enemy_LvSet_DataBase = Enumerable.Range(0, 7).Select(i => new ENEMY_LVSET
				{
					set_maxHealth = 1000 + 500 * i, set_atk = 60 + 15 * i, set_def = 40 + 10 * i, set_matk = 60 + 15 * i, set_mdef = 40 + 10 * i,
					set_expGain = 200 + 100 * i, set_mysticExpGain = 5 + i, set_baseCash = 300 + 100 * i,
				}).ToArray());
				return p;
			});
		}
	}
}
