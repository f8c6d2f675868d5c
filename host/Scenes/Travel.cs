using System;
using System.Linq;
using UnityEngine;

namespace Host
{
	// Field travel as the field scenes' files hold it: gates to the next field, arrival points, the
	// quest-rank walls, gathering spots, the tutorial scene's steps and the help pages of the town, the
	// home, the guild and the fields.
	public static partial class Scenes
	{
		/// <summary>The fields in travel order after the town (the crystals' scene names), with their music (SceneName_Type); the last leads to the boss fields.</summary>
		public static readonly string[] Fields = { "ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1",
			"DesertArea_1", "TableLandsArea_1", "PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1" };
		static readonly SceneName_Type[] FieldMusic = { SceneName_Type.RenartForest, SceneName_Type.RenartForest, SceneName_Type.ClehaimCave, SceneName_Type.GreeneSnow,
			SceneName_Type.IceCave, SceneName_Type.RanertDesert, SceneName_Type.KuloorTblLands, SceneName_Type.KirufePlateau, SceneName_Type.MorisRemains, SceneName_Type.ReisverguRemains };
		public static readonly string[] BossFields = { "BossField_Main", "BossField_VanGuard", "BossField_DoomRiot" };

		static string Music(string scene) { int i = Array.IndexOf(Fields, scene); return i >= 0 ? FieldMusic[i].ToString() : scene == "TownArea_1" || scene == "Home_Area_1" || scene == "GuildArea_1" ? "Meluvia" : "FB_Select"; }

		/// <summary>A gate: a trigger box tagged for `goto`, with its component.</summary>
		static T Gate<T>(string tag, Vector3 pos, Action<T> init) where T : Component
		{
			GameObject g = Obj(tag, tag, pos);
			g.Add<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(4, 2, 1); });
			return g.Add(init);
		}

		/// <summary>A gate to another field: same music area loads it at once, another goes through its BGM_Ready scene.</summary>
		static void FieldGate(string tag, Vector3 pos, string from, string to, int spawn)
		{
			if (Music(from) == Music(to))
				Gate<n_Scene_Field_Change>(tag, pos, c => { c.next_SceneField_Name = to; c.SceneField_PlayerSpawn_No_Next = spawn; });
			else
				Gate<n_Scene_Field_FullChange>(tag, pos, c => { c.next_SceneField_Name = to; c.bgmReady_SceneName = "BGM_Ready_" + Music(to); c.SceneField_PlayerSpawn_No_Next = spawn; });
		}

		static void Arrival(int no, Vector3 pos) { Obj("PlayerPos_" + no, "PlayerPos_" + no, pos).Add<n_Scene_Field_PlayerPos>(p => p.SceneField_PlayerSpawn_No_local = no); }

		/// <summary>
		/// The town's way out to the first field and its doors to the home and the guild, their
		/// arrivals, the crystal spot the tutorial ends on, and the town's help pages.
		/// </summary>
		[Scene("TownArea_1", Order = 1)]
		static void TownTravel()
		{
			FieldGate("Gate_Next", new Vector3(0, 0, 60), "TownArea_1", Fields[0], 0);
			FieldGate("Gate_Home", new Vector3(42, 0, 0), "TownArea_1", "Home_Area_1", 0);
			FieldGate("Gate_Guild", new Vector3(-42, 0, 0), "TownArea_1", "GuildArea_1", 0);
			Arrival(1, new Vector3(0, 0, 55));
			Arrival(2, new Vector3(36, 0, 0));
			Arrival(3, new Vector3(-36, 0, 0));
			Arrival(-5, new Vector3(10, 0, 6));
			TownHelp();
		}

		/// <summary>The home's and the guild's doors back to the town, beside their arrivals.</summary>
		[Scene("Home_Area_1", "GuildArea_1", Order = 1)]
		static void DoorToTown(string name)
		{
			FieldGate("Gate_Back", new Vector3(0, 0, name == "GuildArea_1" ? -12 : -6), name, "TownArea_1", name == "GuildArea_1" ? 3 : 2);
		}

		/// <summary>
		/// A field: arrival 0 from the way back, 1 from the way on; gates back and on; the rank wall and
		/// its message before the way on; gathering spots; the first-player spawner; the field's music data.
		/// </summary>
		[Scene("ForestArea_1", "ForestArea_2", "CaveArea_1", "SnowArea_1", "IceCaveArea_1",
			"DesertArea_1", "TableLandsArea_1", "PlateauArea_1", "MorisRemainsArea_1", "ReisverguRemainsArea_1", Order = 1)]
		static void FieldTravel(string name)
		{
			int i = Array.IndexOf(Fields, name);
			Arrival(0, new Vector3(0, 0, -40));
			Arrival(1, new Vector3(0, 0, 40));
			FieldGate("Gate_Back", new Vector3(0, 0, -46), name, i == 0 ? "TownArea_1" : Fields[i - 1], 1);
			if (i + 1 < Fields.Length) FieldGate("Gate_Next", new Vector3(0, 0, 46), name, Fields[i + 1], 0);
			else BossGates();
			Obj("BGM_Data", "BGM_Data").Add<n_BGM_Ready_DB>(d => d.bgm_Data.name = Music(name)).gameObject.Add<n_BGM_Ready_FieldBoss_DB>();
			Obj("FirstField_Dummy").Add<n_Player_FirstField_Dummy>(d => d.charaDataBase_Prefab = Engine.Prefab(() => { GameObject p = new GameObject("CharaDataBase"); p.Add<n_CorrectStatus_CharChange>(); return p; }));
			// The way on opens at quest rank i + 2 (a new game has rank 1), at most the ceiling 8; its message tells the rank.
			int rank = Math.Min(i + 2, 8);
			Wall("RankWall", 44).Add<n_NextRankField_ReleaseWall>(w => w.th_QuestRank = rank);
			Gate<n_NextRankField_Message>("RankMessage", new Vector3(0, 0, 43), m =>
			{
				m.th_QuestRank = rank; m.DispRank = rank.ToString(); m.th_ms21 = i + 1;
				m.questRank = new[] { "クエストランク", "Quest rank " }; m.andOver = new[] { "以上で", " and over:" };
				m.YouCanGo = new[] { "先に進めます", "you can go deeper." };
				m.ReoprtItInGuild = new[] { "ギルドに報告して", "Report it in the guild." };
				m.AccomplishingSubQuest = new[] { "サブクエストをこなして", "While accomplishing sub quests," };
				m.RaiseYourQuestRank = new[] { "ランクを上げましょう", "raise your quest rank." };
				m.msGr_x = -300; m.msGr_y = 100; m.msGr_width = m.msBK_width = 600; m.msGr_height = m.msBK_height = 120;
				m.ms11_width = m.ms12_width = m.ms21_width = m.ms22_width = 560; m.ms11_height = m.ms12_height = m.ms21_height = m.ms22_height = 50;
				m.ms11_x = m.ms12_x = m.ms21_x = m.ms22_x = 20; m.ms11_y = m.ms21_y = 10; m.ms12_y = m.ms22_y = 60;
			});
			Gathering();
			if (i == 0) FirstFieldHelp();
			if (i == 2) CrystalHelp();
		}

		/// <summary>A solid wall across the way, tagged for `goto`.</summary>
		static GameObject Wall(string tag, float z)
		{
			GameObject w = Obj(tag, tag, new Vector3(0, 0, z));
			w.Add<BoxCollider>(b => b.size = new Vector3(200, 4, 1));
			return w;
		}

		/// <summary>The last field's gates to the boss fields: each rival's, and behind the wall that the two rivals' defeats remove, the main boss's.</summary>
		static void BossGates()
		{
			Gate<n_Scene_NextBossField_Change>("Gate_Boss", new Vector3(0, 0, 52), g => { g.next_SceneField_Name = BossFields[0]; g.bgmReady_SceneName = "BGM_Ready_FB_Select"; g.th_MainBoss_Cnt = 3; });
			Gate<n_Scene_NextBossField_VanGuard_Change>("Gate_VanGuard", new Vector3(20, 0, 46), g => { g.next_SceneField_Name = BossFields[1]; g.bgmReady_SceneName = "BGM_Ready_FB_Select"; });
			Gate<n_Scene_NextBossField_DoomRiot_Change>("Gate_DoomRiot", new Vector3(-20, 0, 46), g => { g.next_SceneField_Name = BossFields[2]; g.bgmReady_SceneName = "BGM_Ready_FB_Select"; });
			Wall("RankWall_VanGuard_DoomRiot", 50).Add<n_NextRankField_ReleaseWall_VanGuard_DoomRiot>();
		}

		/// <summary>A boss field's arrival and its way back to the last field.</summary>
		[Scene("BossField_Main", "BossField_VanGuard", "BossField_DoomRiot", Order = 1)]
		static void BossFieldTravel(string name)
		{
			Arrival(0, new Vector3(0, 0, -20));
			FieldGate("Gate_Back", new Vector3(0, 0, -26), name, Fields[Fields.Length - 1], 1);
		}

		/// <summary>Fifteen gathering spots, of which the controller keeps five; each gives a potion, an ether or an antidote.</summary>
		static void Gathering()
		{
			Obj("ItemGenerateControll_Field", "ItemGenerateControll_Field").Add<n_ItemGenerateControll_Field>(c =>
			{
				c.allItemId_Slot = Enumerable.Range(0, 15).ToArray();
				c.itemGenerateQuan = 5;
			});
			for (int s = 0; s < 15; s++)
			{
				GameObject spot = Obj("ItemSpot_" + s, "ItemSpot", new Vector3(-30 + 4 * s, 0, 0));
				spot.Add<n_ItemGenerateCheck>(c => c.spawnPoint_id = s);
				spot.Add<n_ItemGenerateDistance>(d =>
				{
					d.getItem_id = new[] { 1, 2, 3 };
					d.itemQuantity_max = 5;
					d.particle = Engine.Prefab(() => new GameObject("ItemSpot_Particle"));
				});
			}
		}

		/// <summary>The page shower and the tutorial count that the help pages and the tutorial's pages share.</summary>
		static GameObject PageObjects()
		{
			Obj("Page_DispChange", "Page_DispChange").Add<n_Page_DispChange>(p => { p.pageDisp_width = 900; p.pageDisp_height = 550; p.nextBtn_x = 760; p.nextBtn_y = 480; p.nextBtn_width = 120; p.nextBtn_height = 50; });
			GameObject c = Obj("Tutorial_Controll", "Tutorial_Controll");
			c.Add<n_Tutorial_Controll_Cnt>();
			c.Add<AudioSource>();
			return c;
		}

		/// <summary>The first field's help page: how to gather items, four pages.</summary>
		static void FirstFieldHelp()
		{
			PageObjects().Add<n_Tutorial_Controll_5th>();
			PageDB<n_Tutorial_5_DataBase>("Tutorial_Page_5_DB", d => { foreach (TUTORI_5 t in d.tutori5_DB) t.takeItem = new Texture2D[4]; });
		}

		/// <summary>A page table (n_Tutorial_N_DataBase) as its controller finds it: tagged, removable, its art filled after <paramref name="init"/> sizes the pages.</summary>
		static void PageDB<T>(string tag, Action<T> init) where T : Component
		{
			GameObject db = Obj(tag, tag);
			db.Add<n_DestroyGameObgect>();
			db.Add<T>(d => { if (init != null) init(d); Placeholders.Fill(d); });
		}

		/// <summary>
		/// The town's help pages, one per entry by the flags: the way home (first entry), the way to the
		/// guild (after the home), what to do after the guild (six pages), the town revisited after the
		/// first field (two pages); and the trigger on the way to the guild with its hint.
		/// </summary>
		static void TownHelp()
		{
			PageObjects().Add<n_Tutorial_Controll_2nd_1_3rd_12_4th>();
			PageDB<n_Tutorial_2_DataBase>("Tutorial_Page_2_DB", null);
			PageDB<n_Tutorial_3_DataBase>("Tutorial_Page_3_DB", null);
			PageDB<n_Tutorial_4_DataBase>("Tutorial_Page_4_DB", d => { foreach (TUTORI_4 t in d.tutori4_DB) t.firstGuild_Exit = new Texture2D[6]; });
			PageDB<n_Tutorial_7_DataBase>("Tutorial_Page_7_DB", null);
			Gate<n_Tutorial_Controll_3rd_2>("Tutorial_3rd_2", new Vector3(-20, 0, 0), null);
		}

		/// <summary>The home's help pages: the home menu on the first entry (five pages), its second part after the town's revisit (three).</summary>
		[Scene("Home_Area_1", Order = 1)]
		static void HomeHelp()
		{
			PageObjects().Add<n_Tutorial_Controll_2nd_2>();
			PageDB<n_Tutorial_2_DataBase_HomeArea>("Tutorial_2_DB_HomeArea", d =>
			{
				foreach (TUTORI_2_HomeArea t in d.tutori2_DB_HomeArea) { t.homeMneu_Brief = new Texture2D[5]; t.homeMenu_2ndExplain = new Texture2D[3]; }
			});
		}

		/// <summary>
		/// The teleport crystal's help page, on the first entry of the cave, the next crystal's field after
		/// the forest's: the forest's first entry shows the gathering pages at the same moment, and a
		/// second page there would replace them.
		/// </summary>
		static void CrystalHelp()
		{
			PageObjects().Add<n_Tutorial_Controll_6th>();
			PageDB<n_Tutorial_6_DataBase>("Tutorial_Page_6_DB", null);
		}

		/// <summary>The guild's help page: the guild brief, five pages, shown on the first visit after the way-to-guild hints.</summary>
		[Scene("GuildArea_1", Order = 1)]
		static void GuildHelp()
		{
			PageObjects().Add<n_Tutorial_Controll_3rd_GuildArea>();
			PageDB<n_Tutorial_3_DataBase_GuildArea>("Tutorial_3_DB_GuildArea", null);
		}

		/// <summary>
		/// Tutorial_Scene's steps: the wall whose exit shows the battle-mode pages, the controller and
		/// its count, the spawners with their enemies and the boss, the pages and the boss music.
		/// </summary>
		[Scene("Tutorial_Scene", Order = 1)]
		static void TutorialSteps()
		{
			GameObject c = PageObjects();
			c.Add<n_Tutorial_Controll_1st>();
			Obj("Tutorial_1st_TouchWall", "Tutorial_1st_TouchWall", new Vector3(0, 0, -20)).Add<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(6, 2, 6); })
				.gameObject.Add<n_Tutorial_1st_TouchWall>();
			Obj("Tutorial_Page_1_DB", "Tutorial_Page_1_DB").Add<n_Tutorial_1_DataBase>(d =>
			{
				foreach (TUTORI_1 t in d.tutori1_DB) { t.page_TargetChange = new Texture2D[1]; t.page_Menu = new Texture2D[4]; }
				Placeholders.Fill(d);
			});
			BattleCommon();
			GameObject enemy = TutorialEnemy("Tutorial_Enemy", 30), boss = TutorialEnemy("Tutorial_Boss", 100);
			string[] spawners = { "1", "2", "3_1", "3_2", "3_3", "4" };
			for (int s = 0; s < spawners.Length; s++)
			{
				GameObject prefab = spawners[s] == "4" ? boss : enemy;
				Obj("Tutorial_EnemySpawn" + spawners[s], "Tutorial_EnemySpawn" + spawners[s], new Vector3(-10 + 4 * s, 0, 10)).Add<n_Tutorial_EnemySpawn>(e => e.enemy_Prefab = prefab);
			}
			Obj("BGM_Data", "BGM_Data").Add<n_BGM_Ready_FieldBoss_DB>();
		}

		/// <summary>A tutorial enemy: the battle's enemy whose death counts the tutorial on (Status.tutorial_flg); the boss is a stronger one.</summary>
		static GameObject TutorialEnemy(string name, int health)
		{
			GameObject e = EnemyPrefab();
			e.name = name;
			Status s = e.GetComponent<Status>();
			s.tutorial_flg = true; s.health = s.maxHealth = health; s.questBattle_ID = 0;
			return e;
		}
	}
}
