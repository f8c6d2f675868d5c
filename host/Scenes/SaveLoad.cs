using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	// Save and load: Save_Scene_Title, Load_Scene_Title, and the CharChange_<name> scenes that put
	// the chosen character's model, cameras, HP/MP and voices on the player (n_CharChange_SeparateControll).
	public static partial class Scenes
	{
		static readonly Dictionary<string, string[]> slotTexts = new Dictionary<string, string[]>
		{
			{ "disp_Slot1", new[] { "スロット1", "Slot 1" } }, { "disp_Slot2", new[] { "スロット2", "Slot 2" } }, { "disp_Slot3", new[] { "スロット3", "Slot 3" } },
			{ "disp_ToTitle", new[] { "タイトルへ", "To Title" } }, { "disp_QuestRank", new[] { "ランク : ", "Rank : " } },
			{ "disp_Money", new[] { "所持金 : ", "Money : " } }, { "disp_ReturnTitle", new[] { "タイトルに戻ります", "Back to the title" } },
			{ "toSave_ThisSlot", new[] { "このスロットにセーブしますか？", "Save to this slot?" } },
			{ "toDelete_oldData", new[] { "前のデータは消えます", "The old data will be replaced" } },
			{ "forSaving_ThisSlot", new[] { "このスロットにセーブします", "Saving to this slot" } },
			{ "areYouOK", new[] { "よろしいですか？", "Are you sure?" } }, { "ItHasBeenSaved", new[] { "セーブしました", "Saved" } },
			{ "ForReturningTitle", new[] { "タイトルに戻ります", "Going back to the title" } }, { "sureToReturnTitle", new[] { "よろしいですか？", "Are you sure?" } },
			{ "toLoad_ThisSlot", new[] { "このスロットをロードしますか？", "Load this slot?" } },
			{ "ReturnTitle_AreYouOK", new[] { "タイトルに戻りますか？", "Back to the title?" } },
			{ "title_Save", new[] { "セーブ", "Save" } }, { "title_Load", new[] { "ロード", "Load" } },
		};

		static void SlotTexts(Component menu)
		{
			foreach (var kv in slotTexts)
			{
				var f = menu.GetType().GetField(kv.Key);
				if (f != null) f.SetValue(menu, kv.Value);
			}
		}

		/// <summary>The slot portraits, indexed by the saved Char_id (0-43).</summary>
		static void Char2DTexDB()
		{
			Obj("Char2DTex_DB", "Char2DTex_DB").Add<n_Char2DTex_DB>(d =>
			{
				d.char2DTex_DataBase = new CHAR2D_TEX[44];
				Placeholders.Fill(d);
			});
		}

		/// <summary>
		/// What the home menu's save button sets before it loads Save_Scene_Title
		/// (n_HomeMenu_Main.Save_SceneChange), with the home's n_Save_Place values.
		/// </summary>
		public static void HomeToSave()
		{
			GameObject pm = GameObject.FindGameObjectWithTag("Player_Manage");
			n_CharChange_PlayerManage c = pm.GetComponent<n_CharChange_PlayerManage>();
			c.spawnTrigger_flg = true;
			c.Home_To_Save_flg = true;
			c.place_Name_copy = new[] { "ホーム", "Home" };
			c.scene_Name_copy = "Home_Area_1";
			c.spawn_No_copy = 1;
			c.SceneMusic_copy = SceneName_Type.Meluvia;
			pm.GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
			GameObject.FindGameObjectWithTag("Player").GetComponent<n_Scene_Field_Manage>().SceneField_PlayerSpawn_No = -10;
		}

		[Scene("Save_Scene_Title")]
		static void SaveScene()
		{
			n_CharChange_PlayerManage c = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>();
			if (!c.Home_To_Save_flg && !c.Crystal_To_Save_flg) HomeToSave();    // a host start here comes from the home menu
			Obj("Camera_SaveScene", "Camera_SaveScene").Add<Camera>(cam => cam.enabled = false);
			MenuSpawn();
			Char2DTexDB();
			Obj("Save_Controll", "Save_Controll").Add<n_Save_Menu_1st>(m => { SlotTexts(m); m.sceneMusicName_Title = SceneName_Type.Title; });
		}

		[Scene("Load_Scene_Title")]
		static void LoadScene()
		{
			Obj("Camera_LoadScene", "Camera_LoadScene").Add<Camera>(cam => cam.enabled = false);
			MenuSpawn();
			Char2DTexDB();
			// bgmReady_SceneName: the BGM_Ready scene a save outside the listed music areas (MusicScene_No 0) goes through.
			Obj("Load_Controll", "Load_Controll").Add<n_Load_Menu_1st>(m => { SlotTexts(m); m.bgmReady_SceneName = "BGM_Ready_Meluvia"; });
		}

		/// <summary>
		/// A character's scene: its CharDB, voices and saber materials (what the load menu destroyed
		/// before it left; built in CharChange.cs), then n_CharChange_SeparateControll swaps the model and goes on.
		/// </summary>
		[Scene("CharChange_Rifia", "CharChange_Arwin", "CharChange_Yulia", "CharChange_Yumiru", "CharChange_Shelia",
			"CharChange_Kairu", "CharChange_Yuifan", "CharChange_Mito", "CharChange_Valdos", "CharChange_Reia")]
		static void CharChange()
		{
			Obj("CharChange_Controll").Add<n_CharChange_SeparateControll>();
		}
	}
}
