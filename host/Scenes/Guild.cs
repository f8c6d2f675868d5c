/*
 * Builds GuildArea_1: the spawn point, the clerk camera, the guild voice data, the clerk-switching
 * system and the two clerk models. The main clerk carries a trigger box and the guild menu,
 * quest-taking and quest-report components, whose texts are two-entry arrays with Japanese first
 * and English second. Both quest components get the same count, reward and place texts from
 * QuestTexts and the same row layout from Rows, set by field name through reflection. Ids builds
 * each rank's quest id list, and Pool stacks those lists into cumulative per-rank pools padded
 * with zeros.
 */
using System.Linq;
using UnityEngine;

namespace Host
{
	// The guild building (GuildArea_1): the receptionist with the guild menu, the quest board and the
	// report desk; the two clerks (main and sub, n_AlternateChar_System_Guild) and their voices.
	public static partial class Scenes
	{
		[Scene("GuildArea_1", Order = 1)]
		static void Guild()
		{
			Obj("PlayerPos_0", "Untagged", new Vector3(0, 0, -6)).Add<n_Scene_Field_PlayerPos>();
			Obj("Guild_female_Camera", "Guild_female_Camera").Add<Camera>();
			Obj("Voice_Guild_DB", "VoiceEquipShop_DB").Add<n_Voice_Guild_DB>();
			Obj("AlternateChar_System_Guild", "AlternateChar_System_EquipShop").Add<n_AlternateChar_System_Guild>(c => c.th_MainSub = 50);
			GameObject sub = Obj("Guild_Sub", "Guild_Sub", new Vector3(2, 0, 1));
			sub.Add<Animation>();
			sub.Add<n_Animation_Yumiru_AlternateSys>();
			Obj("Sub_Body", "EquipShop_SubChar", default(Vector3), sub.transform).Add<SkinnedMeshRenderer>();

			GameObject clerk = Obj("Guild_female", "Guild_female", new Vector3(0, 0, 1));
			Obj("Main_Body", "EquipShop_MainChar", default(Vector3), clerk.transform).Add<SkinnedMeshRenderer>();
			clerk.Add<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(3, 2, 3); });
			clerk.Add<Animation>();
			clerk.Add<AudioSource>();
			clerk.Add<n_Guild_Female_Animation>();
			clerk.Add<n_GuildMenu_Main>(m =>
			{
				m.disp_battleOff = new[] { "バトルモードを解除すると", "Turn off battle mode" };
				m.disp_CanTalk = new[] { "話しかけられます", "to talk" };
				m.disp_Guild = new[] { "ギルド", "Guild" };
				m.disp_TakeOn = new[] { "依頼を受ける", "Take on a quest" };
				m.disp_Report = new[] { "依頼の報告", "Report a quest" };
				m.disp_Exit = new[] { "出る", "Exit" };
				m.cash_Grx = 316;    // the money box 316 from the right edge, where the shops show it
			});
			clerk.Add<n_Quest_Accept>(a =>
			{
				QuestTexts(a);
				a.takeOn = new[] { "受ける", "Take on" };
				a.cancel = new[] { "やめる", "Cancel" };
				// Ids is inclusive, so Ids(1, 8) gives the eight ids 1 to 8. The ids skipped
				// between ranks (9, 18, 25, 34, 43, 53) are the ones QuestDB turns into main
				// quests, so these lists hold only sub quests.
				a.questRequest_Lv1_All = Ids(1, 8); a.questRequest_Lv2_All = Ids(10, 17); a.questRequest_Lv3_All = Ids(19, 24);
				a.questRequest_Lv4_All = Ids(26, 33); a.questRequest_Lv5_All = Ids(35, 42); a.questRequest_Lv6_All = Ids(44, 52);
				a.questRequest_Lv7_All = Ids(54, 58); a.questRequest_Lv8_All = Ids(54, 58);
				// Each pool holds the sub quests of the ranks below.
				a.lt1_RankQuest = Pool(8, a.questRequest_Lv1_All);
				// Worked sizes: lt1 has 8 ids; lt2 adds 8 for 16; lt3 adds 6 for 22 plus two
				// zeros; lt4 holds 30 plus two zeros; lt5 38 plus two; lt6 47 plus one. Each size
				// must be at least the number of ids it receives, or the padding array gets a
				// negative length and throws.
				a.lt2_RankQuest = Pool(16, a.lt1_RankQuest, a.questRequest_Lv2_All);
				a.lt3_RankQuest = Pool(24, a.lt2_RankQuest, a.questRequest_Lv3_All);
				a.lt4_RankQuest = Pool(32, a.lt3_RankQuest, a.questRequest_Lv4_All);
				a.lt5_RankQuest = Pool(40, a.lt4_RankQuest, a.questRequest_Lv5_All);
				a.lt6_RankQuest = Pool(48, a.lt5_RankQuest, a.questRequest_Lv6_All);
				a.AttentionText_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("Quest_MaxQuantity_PopUp");
					p.Add<n_Quest_Accept_MaxQuantityPopUp>(t => { t.disp_NotAccept = new[] { "これ以上受けられません", "You cannot take on more" }; t.disp_MaxAccept = new[] { "最大10件です", "10 quests at most" }; });
					return p;
				});
				Rows(a);
			});
			clerk.Add<n_Quest_Inform>(f =>
			{
				QuestTexts(f);
				f.disp_ReportReady = new[] { "報告できます", "Ready to report" };
				f.disp_Report = new[] { "報告する", "Report" };
				f.disp_GiveUp = new[] { "破棄する", "Give up" };
				f.disp_Cancel = new[] { "やめる", "Cancel" };
				f.QuestRankUp_PopUp_Prefab = Engine.Prefab(() =>
				{
					GameObject p = new GameObject("QuestRankUp_PopUp");
					p.Add<n_Quest_RankUp_PopUp>(r =>
					{
						r.newFieldReleased = new[] { "新しいエリアが解放されました", "A new area is open" };
						r.youCanGoTo = new[] { "へ行けます", "is now open to you" };
						r.gotIt = new[] { "秘石を手に入れた", "You got new mystics" };
						string[] ja = { "メルビア", "レナート森", "クレハイム洞窟", "グリーネ雪原", "氷の洞窟", "ラナート砂漠", "クロール台地" };
						string[] en = { "Meluvia", "Renart Forest", "Clehaim Cave", "Greene Snowfield", "Ice Cave", "Ranert Desert", "Kuloor Tablelands" };
						// The Japanese names come first, then the English ones, so area i has its
						// Japanese name at index i and its English name at i + 7.
						r.areaName = ja.Concat(en).ToArray();
					});
					return p;
				});
				Rows(f);
			});
		}

		static void QuestTexts(MonoBehaviour c)
		{
			var texts = new (string, string[])[] {
				("disp_QuanTai", new[] { "回", " times" }), ("dicp_QuanKo", new[] { "個", " pcs" }), ("toubatu_Quan", new[] { "撃破数: ", "Defeat: " }),
				("needed_Quan", new[] { "必要数: ", "Needed: " }), ("current_Quan", new[] { "現在数: ", "Now: " }), ("reward", new[] { "報酬: ", "Reward: " }),
				("place", new[] { "採取場所: ", "Found at: " }), ("place_Appear", new[] { "出現エリア: ", "Appears in: " }) };
			// Each name must be a public field of the component. For a missing name GetField
			// returns null and the SetValue call throws, and a field that isn't string[] also
			// makes SetValue throw.
			foreach (var t in texts) c.GetType().GetField(t.Item1).SetValue(c, t.Item2);
		}

		/// <summary>The ten rows of a quest list, one under another.</summary>
		static void Rows(MonoBehaviour c)
		{
			// Row i sits at 110 × (i − 1), so row 1 is at 0 and row 10 at 990, leaving a 10-unit
			// gap below each 100-high box.
			for (int i = 1; i <= 10; i++) c.GetType().GetField("questRequest" + i + "_y").SetValue(c, 110f * (i - 1));
			c.GetType().GetField("qR_Bk_width").SetValue(c, 480f);
			c.GetType().GetField("qR_Bk_height").SetValue(c, 100f);
		}

		static int[] Ids(int first, int last) { return Enumerable.Range(first, last - first + 1).ToArray(); }

		static int[] Pool(int size, params int[][] parts)
		{
			// Zero entries are dropped before stacking, so a lower rank's padding isn't carried
			// up. If they were kept, lt6 would need 49 entries against its 48 slots.
			int[] ids = parts.SelectMany(p => p.Where(id => id > 0)).ToArray();
			return ids.Concat(new int[size - ids.Length]).ToArray();
		}
	}
}
