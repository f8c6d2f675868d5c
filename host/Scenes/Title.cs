/*
 * Builds the first-launch scene and the two title scenes. FirstLaunch sets up the language-setting
 * objects and a camera, and calls SoundSystems(false) so that only the menu sound object is made.
 * Title builds the title, new-game, load and config controllers for both title scenes, but only
 * Title_Scene calls Persistent. SoundSystems(true) goes on to add the battle, enemy magic and
 * voice sound objects, all marked to survive scene changes.
 */
using UnityEngine;

namespace Host
{
	// The first-launch scene and the title scenes, with the persistent objects the title makes.
	public static partial class Scenes
	{
		[Scene(FirstScene)]
		static void FirstLaunch()
		{
			GameObject data = Obj("First_LangSetting_Data", "First_LangSetting_Data");
			data.Add<n_First_LangSetting_Data>();
			data.Add<n_DestroyGameObgect>();
			data.Add<FadeInOut_White>();
			data.Add<n_DontDestroy_SceneData>();
			Obj("Camera", "MainCamera").Add<Camera>();
			// Passing false makes only SE_AudioSystem, without n_DontDestroy_SceneData.
			SoundSystems(false);
			Obj("First_LangSetting_Controll").Add<n_First_LangSetting_Controll>(c =>
			{
				c.disp_SetLang = new[] { "日本語に設定します", "Set to English" };
				c.disp_AftChange = new[] { "後から変更できます", "You can change it later in Config" };
			});
		}

		[Scene("Title_Scene", "Title_Scene_2nd")]
		static void Title(string name)
		{
			// Title_Scene_2nd builds the same menus but skips Persistent.
			if (name == "Title_Scene") Persistent();
			Obj("Camera_LoadScene", "Camera_LoadScene").Add<Camera>(c => c.enabled = false);
			Obj("Title_Menu_Controll", "Title_Menu_Controll").Add<n_Title_Controll>();
			Obj("NewGame_Controll", "NewGame_Controll").Add<n_NewGame_Menu_1st>();
			Obj("Load_Controll", "Load_Controll").Add<n_DestroyGameObgect>();
			GameObject config = Obj("Config_Controll", "Config_Controll");
			config.Add<n_Config_Menu>(c =>
			{
				c.config_Test_Sound_DB_Prefab = TestSounds();
				c.title_config = new[] { "コンフィグ", "Config" };
				c.backBtn = new[] { "戻る", "Back" };
				c.langSet_Label = new[] { "言語", "Language" };
				c.japaneseBtn = new[] { "日本語", "Japanese" };
				c.englishBtn = new[] { "英語", "English" };
				c.initSet_Btn = new[] { "初期設定", "Defaults" };
			});
			config.Add<n_SystemSave_Controll>();
			config.Add<n_SystemLoad_Controll>();
		}

		static GameObject TestSounds()
		{
			return Engine.Prefab(() => { GameObject p = new GameObject("Config_Test_Sound_DB"); p.Add<n_Config_Test_Sound_DataBase>(); return p; });
		}

		/// <summary>The sound objects: menu SE with its clip list, and (with the game's) battle, enemy magic and voice.</summary>
		internal static void SoundSystems(bool all)
		{
			// The clip list is built through Engine.Prefab and handed to n_SE_AudioSystem as
			// pMenu_SE, rather than placed as a scene object.
			GameObject seDb = Engine.Prefab(() => { GameObject p = new GameObject("pMenu_SE"); p.Add<n_pMenu_SE_DB>(); return p; });
			GameObject se = Obj("SE_AudioSystem", "SE_AudioSystem");
			se.Add<AudioSource>();
			se.Add<n_SE_AudioSystem>(s => s.pMenu_SE = seDb);
			// With all false, SE_AudioSystem is not kept across scenes and the other three audio
			// objects are not made.
			if (!all) return;
			se.Add<n_DontDestroy_SceneData>();
			// Each object takes its tag as its name, as Obj is called.
			foreach (string tag in new[] { "SE_AudioBattleSystem", "SE_EnemyMG_Gene_AudioSystem", "VoiceSystem_Player" })
			{
				GameObject g = Obj(tag, tag);
				g.Add<AudioSource>();
				g.Add<n_DontDestroy_SceneData>();
			}
		}
	}
}
