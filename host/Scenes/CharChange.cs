using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
	// Character change: the CharChange scene (n_Guild_CharChange_New with its preview camera, display
	// models, poses and change voices) and what each CharChange_<name> scene brings: that character's
	// own CharDB (its styles), voices and saber materials, which the menu and the load menu destroy
	// before they load it.
	public static partial class Scenes
	{
		/// <summary>One character: scene name, CharType, style ids (n_CharInfo.id, in n_DressChangeSystem's model order), HP coefficient, texts, display class, pose clips.</summary>
		sealed class Chara
		{
			public string Name, Ja; public CharType Type; public int[] Ids; public float HP; public Action<GameObject> Show; public string Poses;
		}

		// In char_No order (n_Guild_CharChange_New: 3 Yumiru, 6 Mito, 7 Valdos, 8 Reia, 9 Yuifan).
		static readonly Chara[] charas =
		{
			new Chara { Name = "Rifia", Ja = "リフィア", Type = CharType.Rifia, Ids = new[] { 1, 7, 5, 6, 8, 4 }, HP = 0.2f, Show = g => g.Add<n_ShowAnimation1_Rifia>(),
				Poses = "BG_Idle BG_Attack00 BG_Attack01 BG_ComboAttack BG_RunAttack BG_AttackStandy BG_Run BG_Run00" },
			new Chara { Name = "Arwin", Ja = "アーウィン", Type = CharType.Awien, Ids = new[] { 2, 0, 3, 9, 10 }, HP = 0.3f, Show = g => g.Add<n_ShowAnimation2_Awin>(),
				Poses = "BW_Idle BW_Attack01 BW_Attack02 BW_Combo1 BW_RunAttack BW_Attack_standy BW_Run BW_Run00" },
			new Chara { Name = "Yulia", Ja = "ユリア", Type = CharType.Aoi, Ids = new[] { 11, 12, 13, 14, 15, 16 }, HP = 0.1f, Show = g => g.Add<n_ShowAnimation3_Yuria>(),
				Poses = "f02_idle_00 f02_pose_00 f02_pose_02 f02_salute_01 f02_kick_24 f02_sit_02 f02_sit_03 f02_sit_04" },
			new Chara { Name = "Yumiru", Ja = "ユミル", Type = CharType.Futaba, Ids = new[] { 17, 18, 19, 20, 21, 22 }, HP = 0.15f, Show = g => g.Add<n_ShowAnimation4_Yumilu>(),
				Poses = "hugshoulder_00 f01_pose_00 f01_pose_02 f01_salute_01 f01_kick_25 f01_kick_21_p f01_sit_03 f01_sit_04" },
			new Chara { Name = "Shelia", Ja = "シェリア", Type = CharType.Satomi, Ids = new[] { 23, 24, 25, 26, 27, 28 }, HP = 0.25f, Show = g => g.Add<n_ShowAnimation5_Shelia>(),
				Poses = "hugshoulder_00 pose_00 pose_02 salute_01 kick_25 sit_02 sit_03 sit_04" },
			new Chara { Name = "Kairu", Ja = "カイル", Type = CharType.Kairu, Ids = new[] { 29, 30, 31, 32, 33, 34 }, HP = 0.5f, Show = g => g.Add<n_ShowAnimation6_Kairu>(),
				Poses = "crossarms_00 idle_00 idle_20 thinking_00 reachout_00 kick_25 punch_21 sit_05" },
			new Chara { Name = "Mito", Ja = "ミト", Type = CharType.Mito, Ids = new[] { 41 }, HP = 0.4f, Show = g => g.Add<n_ShowAnimation7_Mito>(),
				Poses = "VB_Idle VB_Attack01 VB_Attack02 VB_Combo VB_RunAttack VB_Attackstandy VB_L_Avoid VB_Run01" },
			new Chara { Name = "Valdos", Ja = "ヴァルドス", Type = CharType.Valdos, Ids = new[] { 42 }, HP = 0.6f, Show = g => g.Add<n_ShowAnimation8_Valdos>(),
				Poses = "VC_Idle VC_Attack00 VC_Attack01 VC_Combo1_1 VC_Combo1_2 VC_ATK_Standy VC_L_Avoid VC_Run01" },
			new Chara { Name = "Reia", Ja = "レイア", Type = CharType.Reia, Ids = new[] { 43 }, HP = 0.35f, Show = g => g.Add<n_ShowAnimation9_Reia>(),
				Poses = "VG_Idle VG_Bow VG_CheerUp VG_Skill VG_PutHammer VG_Combo1_2 VG_AttackStandy VG_Run" },
			new Chara { Name = "Yuifan", Ja = "ユイファン", Type = CharType.Yuifan, Ids = new[] { 35, 36, 37, 38, 39, 40 }, HP = 0f, Show = g => g.Add<n_ShowAnimation10_Yuifan>(),
				Poses = "Idle BattleMode Walk Run Attack01 Attack02" },
		};

		static readonly Dictionary<string, string[]> charChangeTexts = new Dictionary<string, string[]>
		{
			{ "title_CharChange", new[] { "キャラチェンジ", "Character Change" } }, { "disp_Change", new[] { "チェンジ", "Change" } },
			{ "Release", new[] { "解放する", "Release" } }, { "Cancel", new[] { "やめる", "Cancel" } },
			{ "FB_PointUse", new[] { "50 FBポイントを使って", "For 50 FB points" } }, { "CanYouUseChar", new[] { "このキャラを使えるようにします", "this character becomes playable" } },
			{ "CurrentFBP", new[] { "FBポイント : ", "FB points : " } }, { "ShortageFBP", new[] { "FBポイントが足りません", "Not enough FB points" } },
		};

		/// <summary>What the home menu sets before it loads CharChange (n_HomeMenu_Main.CharChange_SceneChange).</summary>
		public static void HomeToCharChange()
		{
			GameObject pm = GameObject.FindGameObjectWithTag("Player_Manage");
			pm.GetComponent<n_CharChange_PlayerManage>().charChangeMenu_Open_flg = true;
			pm.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
			GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		}

		[Scene("CharChange")]
		static void CharChangeMenu()
		{
			if (!GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>().charChangeMenu_Open_flg) HomeToCharChange();    // a host start here comes from the home menu
			Obj("CharShow_CenterPosition", "CharShow_CenterPosition", new Vector3(0, -1.83f, 0));
			GameObject cam = Obj("CharShow_Camera", "CharShow_Camera", new Vector3(0, -1, -3));
			cam.Add<Camera>(c => { c.enabled = false; c.orthographicSize = 0.63f; });
			cam.Add<n_Zoom_InOut_ShowChar>();

			GameObject dressDB = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("CharChangeShow_DressDataBase");
				p.Add<n_CharChangeShow_DressDataBase>(d => d.showChar_DataBase = charas.Select((c, i) =>
				{
					SHOW_CHAR s = new SHOW_CHAR { show_ID = i, charType = c.Type };
					for (int k = 0; k < s.modelDress.Length; k++) s.modelDress[k] = ShowModel(c, k);
					string[] poses = c.Poses.Split(' ');
					for (int k = 0; k < poses.Length; k++) s.showAnimation[k] = new AnimationClip { name = poses[k] };
					return s;
				}).ToArray());
				return p;
			});
			GameObject voiceDB = Engine.Prefab(() =>
			{
				GameObject p = new GameObject("CharChange_Voice_DB");
				p.Add<n_CharChange_Voice_DB>(d => d.Char_Change_Voice_DB = charas.Select((c, i) => new CHAR_CHANGE_VOICE_DB
				{
					No = i, charName = c.Name, vo_CharChange = new[] { new AudioClip { name = c.Name + "_vo_CharChange1" }, new AudioClip { name = c.Name + "_vo_CharChange2" } },
				}).ToArray());
				return p;
			});
			Obj("CharChange_Controll").Add<n_Guild_CharChange_New>(m =>
			{
				foreach (var kv in charChangeTexts) m.GetType().GetField(kv.Key).SetValue(m, kv.Value);
				foreach (Chara c in charas) m.GetType().GetField("disp_" + c.Name).SetValue(m, new[] { c.Ja, c.Name });
				m.charChageShow_DressDataBse_Prefab = dressDB;
				m.charChange_Voice_DB_Prefab = voiceDB;
				m.questRequestDisp_width = 240; m.questRequestDisp_height = 640;
				for (int i = 1; i <= 5; i++)
				{
					foreach (var f in new[] { "_x", "_width", "_height" }) m.GetType().GetField("char" + i + f).SetValue(m, m.GetType().GetField("char6" + f).GetValue(m));
					if (i < 5) m.GetType().GetField("char" + i + "_y").SetValue(m, m.char5_y - 83 * (5 - i));
				}
			});
			MenuSpawn();    // after the menu, whose Start reads the open flag that the spawn point clears
		}

		/// <summary>A character's CharDB, as its scene and the title hold it: row k is style k, as n_DressChangeSystem reads model_YousoNo.</summary>
		static void CharDB(Chara c)
		{
			GameObject db = Obj("CharDB", "CharDB");
			db.Add<n_DontDestroy_SceneData>();
			db.Add<n_DestroyGameObgect>();
			db.Add<n_CharDB>(d => d.char_DB = Enumerable.Range(0, 6).Select(k => new CHAR_DB
			{
				id = StyleId(c, k), selectStyle_flgNo = k, charName = c.Name, styleName = c.Name + " style " + k, charType = c.Type,
				charModel = Engine.Prefab(() => PlayerModel(c, k)), coefficientHP = c.HP, correctMaxMagicPoint = 10,
				correctDistance_nor = 2.16f, correctHeight_nor = 1.2f, correctDistance_bat = 2.32f, correctHeight_bat = 1.4f,
			}).ToArray());
		}

		/// <summary>Style k's id (n_CharInfo.id, an index of styleON_flg); a character with fewer styles repeats its last.</summary>
		static int StyleId(Chara c, int k) { return c.Ids[Math.Min(k, c.Ids.Length - 1)]; }

		/// <summary>A display model (tag CharShow_Model): the character's dress with its pose player and turntable.</summary>
		static GameObject ShowModel(Chara c, int dress)
		{
			return Engine.Prefab(() =>
			{
				GameObject g = new GameObject(c.Name + "_Dress" + dress) { tag = "CharShow_Model" };
				g.Add<n_DestroyGameObgect>();
				g.Add<Animation>();
				g.Add<n_Rotate_ShowChar>();
				c.Show(g);
				return g;
			});
		}

		/// <summary>
		/// A character's scene brings that character's CharDB (one row per style: row 0 the first
		/// style, which a change from the menu puts on), its voices and saber materials, before
		/// n_CharChange_SeparateControll (SaveLoad.cs) runs.
		/// </summary>
		[Scene("CharChange_Rifia", "CharChange_Arwin", "CharChange_Yulia", "CharChange_Yumiru", "CharChange_Shelia",
			"CharChange_Kairu", "CharChange_Yuifan", "CharChange_Mito", "CharChange_Valdos", "CharChange_Reia", Order = -1)]
		static void CharScene(string name)
		{
			Chara c = charas.First(x => "CharChange_" + x.Name == name);
			Voice("AtkVoice_Prefab").name = c.Name + "_AtkVoice";
			Voice("MgVoice_Prefab").name = c.Name + "_MgVoice";
			CharDB(c);
			GameObject saber = Obj("SaberMaterial_DB", "SaberMaterial_DB");
			saber.Add<n_DontDestroy_SceneData>();
			saber.Add<n_DestroyGameObgect>();
			saber.Add<n_SaberMaterial_DB>();
		}
	}
}
