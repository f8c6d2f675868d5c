/*
 * Builds the manual scenes: Manual_Top's menu, each page scene's database and page controller, and
 * the Escape menu object made in Title_Scene. The heading and page-count tables are indexed by
 * manual number 0 to 4. ManualPageScene turns a number and a language into a page scene's name,
 * and ManualPage parses that name back.
 */
using UnityEngine;

namespace Host
{
	// The manual: Manual_Top (five headings) and one page scene per heading and language.
	public static partial class Scenes
	{
		static readonly string[][] manualHeadings =
		{
			new[] { "基本操作", "Basic Controls" }, new[] { "メニュー", "Menu" }, new[] { "ホームメニュー", "Home Menu" },
			new[] { "クエスト", "Quests" }, new[] { "その他", "Others" },
		};
		/// <summary>
		/// One page count per heading, in the same order; the count sets how many textures that
		/// manual's page database holds.
		/// </summary>
		static readonly int[] manualPageCounts = { 4, 3, 3, 3, 2 };

		/// <summary>The page scene of manual <paramref name="n"/> (0-4) in a language (0 Japanese, 1 English).</summary>
		static string ManualPageScene(int n, int lang) { return "Manual_" + (n + 1) + (lang == 0 ? "_Ja" : "_En"); }

		[Scene("Manual_Top")]
		static void ManualTop()
		{
			Obj("Camera_SaveScene", "Camera_SaveScene").Add<Camera>(c => c.enabled = false);
			MenuSpawn();
			Obj("BGM_Data", "BGM_Data").Add<n_BGM_Ready_DB>();
			Obj("Manual_Controll", "Manual_Controll").Add<n_ManualMenu_Top>(m =>
			{
				m.title_Save = new[] { "マニュアル", "Manual" };
				m.disp_BasicControll = manualHeadings[0]; m.disp_BasicControll_Detail = new[] { "移動と攻撃", "Moving and fighting" };
				m.disp_MenuControll = manualHeadings[1]; m.disp_MenuControll_Detail = new[] { "ステータス、アイテム、装備", "Status, items, equipment" };
				m.disp_HomeMenu = manualHeadings[2]; m.disp_HomeMenu_Detail = new[] { "ホームでできること", "What the home offers" };
				m.disp_Quest = manualHeadings[3]; m.disp_Quest_Detail = new[] { "ギルドとクエスト", "The guild and quests" };
				m.disp_Etc = manualHeadings[4]; m.disp_Etc_Detail = new[] { "その他の機能", "Other features" };
				m.disp_Look = new[] { "見る", "Look" };
				m.disp_Cancel = new[] { "やめる", "Cancel" };
				// Each manual field holds the Japanese page scene first and the English one
				// second; for example, Manual3_Name is Manual_3_Ja and Manual_3_En.
				m.Manual1_Name = new[] { ManualPageScene(0, 0), ManualPageScene(0, 1) };
				m.Manual2_Name = new[] { ManualPageScene(1, 0), ManualPageScene(1, 1) };
				m.Manual3_Name = new[] { ManualPageScene(2, 0), ManualPageScene(2, 1) };
				m.Manual4_Name = new[] { ManualPageScene(3, 0), ManualPageScene(3, 1) };
				m.Manual5_Name = new[] { ManualPageScene(4, 0), ManualPageScene(4, 1) };
				m.sceneMusicName_Title = SceneName_Type.Title;
			});
		}

		/// <summary>The Escape menu (n_SaveLoad): made once with the title's persistent objects, as its lookups of Player and Player_Manage work in every scene.</summary>
		[Scene("Title_Scene", Order = 1)]
		static void EscapeMenu()
		{
			GameObject g = Obj("SaveLoad");
			g.Add<n_DontDestroy_SceneData>();
			g.Add<n_SaveLoad>();
		}

		[Scene("Manual_1_Ja", "Manual_1_En", "Manual_2_Ja", "Manual_2_En", "Manual_3_Ja", "Manual_3_En",
			"Manual_4_Ja", "Manual_4_En", "Manual_5_Ja", "Manual_5_En")]
		static void ManualPage(string name)
		{
			// Index 7 is the digit after "Manual_", so Manual_3_En gives n = 2 and lang = 1. Any
			// name not ending in _Ja counts as English.
			int n = name[7] - '1', lang = name.EndsWith("_Ja") ? 0 : 1;
			Obj("Camera_SaveScene", "Camera_SaveScene").Add<Camera>(c => c.enabled = false);
			MenuSpawn();
			Obj("ManualPage_DB", "ManualPage_DB").Add<n_ManualPage_DataBase>(d =>
			{
				// Sized from manualPageCounts[n], so Manual_1 pages get 4 slots and Manual_5 pages
				// get 2.
				d.manualPage_DB = new Texture2D[manualPageCounts[n]];
				Placeholders.Fill(d);
			});
			Obj("ManualPage_Controll").Add<n_Manual_PageDispSystem>(p =>
			{
				p.disp_Title = manualHeadings[n][lang];
				p.disp_Back = lang == 0 ? "戻る" : "Back";
			});
		}
	}
}
