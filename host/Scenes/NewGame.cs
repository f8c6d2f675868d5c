using UnityEngine;

namespace Host
{
	// New game: the title's new-game parts, the BGM_Ready scenes and Tutorial_Scene's own objects.
	public static partial class Scenes
	{
		/// <summary>The title's new-game menu values and the tutorial starter it calls.</summary>
		[Scene("Title_Scene", "Title_Scene_2nd", Order = 1)]
		static void NewGameTitle()
		{
			n_NewGame_Menu_1st m = GameObject.FindGameObjectWithTag("NewGame_Controll").GetComponent<n_NewGame_Menu_1st>();
			m.bgmReady_SceneName = "BGM_Ready_Meluvia";
			m.init_atk = 10; m.init_def = 8; m.init_matk = 10; m.init_mdef = 8; m.init_HP = 400;    // the tutorial (model 3, HP x1.2) keeps HP at 200 or more: its maximum is 480
			m.startToTutorial = new[] { "チュートリアルから始めます", "Start with the tutorial" };
			Obj("Tutorial_Start", "Tutorial_Start").Add<n_Tutorial_Start_1st>();
		}

		/// <summary>The scene that fades the music to the next area's and loads the next scene (n_CharChange_PlayerManage.charSeparate_SceneName).</summary>
		[Scene("BGM_Ready_Meluvia", "BGM_Ready_RenartForest", "BGM_Ready_ClehaimCave", "BGM_Ready_GreeneSnow", "BGM_Ready_IceCave",
			"BGM_Ready_RanertDesert", "BGM_Ready_KuloorTblLands", "BGM_Ready_KirufePlateau", "BGM_Ready_MorisRemains",
			"BGM_Ready_ReisverguRemains", "BGM_Ready_FB_Select", "BGM_Ready_Title")]
		static void BgmReady(string name)
		{
			GameObject data = Obj("BGM_Data", "BGM_Data");
			data.Add<n_BGM_Ready_DB>(d => d.bgm_Data.name = name.Substring("BGM_Ready_".Length));
			data.Add<n_BGM_Ready_FieldBoss_DB>();
			Obj("BGM_Ready_Controll").Add<n_BGM_Ready_Controll>();
		}

		/// <summary>Tutorial_Scene's own objects: the spawn point and the tutorial marker (the items' return wing is refused while it exists).</summary>
		[Scene("Tutorial_Scene", Order = 1)]
		static void TutorialScene()
		{
			Obj("PlayerPos_0", "Untagged", new Vector3(0, 0, -20)).Add<n_Scene_Field_PlayerPos>();
			Obj("Tutorial_Detect_1st", "Tutorial_Detect_1st");
		}
	}
}
