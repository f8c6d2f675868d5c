/*
 * Builds and draws a guild quest board: a ten-slot list of quest IDs (0 meaning empty), a detail
 * pane for the selected entry, and a confirm step that moves the chosen quest into the player's
 * accepted-quest array. Start fills the board once through QRE_SlotSetting, using the player's
 * rank to pick a current-rank pool and a lower-rank pool. Each pool is stripped of quests already
 * accepted, shuffled and compacted, and the rank's main quest can take slot 0. OnGUI slides the
 * panel in while questAccept_copy_flg is set and handles row selection, confirm and cancel through
 * qR_Select_flg, qR_Select_No and qR_ExComf_flg. Once the flag is cleared, the panel slides out
 * over about one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity run Awake, Start and OnGUI in the editor as well, so the tag
/// lookups in Awake and Start also run outside play mode.
/// </summary>
[Serializable]
[ExecuteInEditMode()]
public class n_Quest_Accept : MonoBehaviour
{

	/// <summary>
	/// Localized strings are indexed by lang_Set_No_copy. With the default size of 2, that index
	/// must be 0 or 1. This suffix follows the database questProgress number on battle rows.
	/// </summary>
	public string[] disp_QuanTai = new string[2];
	/// <summary>
	/// Suffix after the questProgress number on rows whose quest type is not Battle. The closing
	/// slide-out rows use it for every quest type.
	/// </summary>
	public string[] dicp_QuanKo = new string[2];
	/// <summary>
	/// Detail-pane prefix before questProgress for Battle quests. needed_Quan is the prefix used
	/// for every other type.
	/// </summary>
	public string[] toubatu_Quan = new string[2];
	public string[] needed_Quan = new string[2];
	/// <summary>
	/// Prefix before the player's current count in the detail pane. That count comes from
	/// mainBoss_DefeatCont for the listed battle IDs, or from the inventory for non-battle quests.
	/// </summary>
	public string[] current_Quan = new string[2];
	public string[] reward = new string[2];
	/// <summary>
	/// Detail-pane prefix before questMterialPlace for Gather quests. place_Appear replaces it for
	/// Battle quests, and other types get no place line.
	/// </summary>
	public string[] place = new string[2];
	public string[] place_Appear = new string[2];
	/// <summary>
	/// Labels of the confirm and cancel buttons in the detail pane.
	/// </summary>
	public string[] takeOn = new string[2];
	public string[] cancel = new string[2];
	/// <summary>
	/// Master switch read by OnGUI every frame: true slides the board in and enables input, false
	/// starts the slide-out. The close button clears it together with the guild menu's
	/// questAccept_flg.
	/// </summary>
	public bool questAccept_copy_flg;
	/// <summary>
	/// Quest database resolved in Awake. Its quest_DataBase array is indexed directly by quest ID
	/// everywhere in this class.
	/// </summary>
	public n_Quest_DataBase questDataBase;
	/// <summary>
	/// Start fills this reference and questManage_Player_cash with the same n_QuestManage_Player
	/// component. Judge_Assign_MainQuest, Judge_MainQuestClear and Start use this one; the other
	/// methods use the lowercase one.
	/// </summary>
	public n_QuestManage_Player QuestManage_Player_cash;
	/// <summary>
	/// Player rank read once in Start. The board is built from this value, and nothing in this
	/// class rebuilds it when the rank changes later.
	/// </summary>
	public int quest_RankLv_copy;
	/// <summary>
	/// The board itself: up to ten quest IDs in display order, where 0 marks an empty slot. While
	/// the panel is open, OnGUI draws row i only when entry i is greater than 0.
	/// </summary>
	public int[] questRequest_Enumeration_Slot = new int[10];
	/// <summary>
	/// Ten-entry work buffer. Copy_QRLvAll_To_QRLvDT fills it from a current-rank pool, then it is
	/// filtered, shuffled and compacted before feeding the board.
	/// </summary>
	public int[] questRequest_LvAny_All_DispTerm = new int[10];
	/// <summary>
	/// Current-rank pools, one per rank. Copy_QRLvAll_To_QRLvDT copies each one whole into the
	/// ten-entry buffer, so a pool resized above 10 would throw an index error.
	/// </summary>
	public int[] questRequest_Lv1_All = new int[6];
	public int[] questRequest_Lv2_All = new int[6];
	public int[] questRequest_Lv3_All = new int[6];
	public int[] questRequest_Lv4_All = new int[6];
	public int[] questRequest_Lv5_All = new int[6];
	public int[] questRequest_Lv6_All = new int[6];
	public int[] questRequest_Lv7_All = new int[6];
	public int[] questRequest_Lv8_All = new int[6];
	/// <summary>
	/// Lower-rank pools used from rank 2 upward. lt1 feeds rank 2 and lt6 feeds ranks 7 and 8, and
	/// their sizes grow by 8 per level.
	/// </summary>
	public int[] lt1_RankQuest = new int[8];
	public int[] lt2_RankQuest = new int[16];
	public int[] lt3_RankQuest = new int[24];
	public int[] lt4_RankQuest = new int[32];
	public int[] lt5_RankQuest = new int[40];
	public int[] lt6_RankQuest = new int[48];
	/// <summary>
	/// Shuffled working copies of the lower-rank pools. LessthanRank_QuestShuffle writes them by
	/// index, so each copy must be at least as long as its source.
	/// </summary>
	public int[] lt1_RankQuest_copy = new int[8];
	public int[] lt2_RankQuest_copy = new int[16];
	public int[] lt3_RankQuest_copy = new int[24];
	public int[] lt4_RankQuest_copy = new int[32];
	public int[] lt5_RankQuest_copy = new int[40];
	public int[] lt6_RankQuest_copy = new int[48];
	/// <summary>
	/// Scroll offset kept across frames by GUI.BeginScrollView in both the open and the closing
	/// state.
	/// </summary>
	public Vector2 questRequest_scrollPosition = Vector2.zero;
	/// <summary>
	/// Extra content height added below the view, which sets how far the list can scroll.
	/// </summary>
	public float qR_scrollPos_Height;
	public float questRequestDisp_BK_x;
	public float questRequestDisp_BK_y;
	public float questRequestDisp_BK_width;
	public float questRequestDisp_BK_height;
	/// <summary>
	/// Horizontal position of the board. Awake parks it at -600, OnGUI eases it toward 16 while
	/// open and back toward -600 while closing.
	/// </summary>
	public float questRequestDisp_x;
	public float questRequestDisp_y;
	public float questRequestDisp_width;
	public float questRequestDisp_height;
	public Texture2D questReward_moneyTex;
	/// <summary>
	/// Anchor of row 1 inside the scroll view. The qR_* offsets below are added to each row anchor,
	/// and rows 2 to 10 have their own anchors further down.
	/// </summary>
	public float questRequest1_x;
	public float questRequest1_y;
	public float questRequest1_width;
	public float questRequest1_height;
	/// <summary>
	/// Row backgrounds: the Tru texture marks the selected row and the Fal texture every other row.
	/// </summary>
	public Texture2D qR_Bk_ButtonTru;
	public Texture2D qR_Bk_ButtonFal;
	/// <summary>
	/// Offset and size of each row background. The clickable button over it is qR_Button_Mwdx
	/// narrower than the background.
	/// </summary>
	public float qR_Bk_dx;
	public float qR_Bk_dy;
	public float qR_Bk_width;
	public float qR_Bk_height;
	public float qR_Button_Mwdx;
	public float qR_TyIcon_dx;
	public float qR_TyIcon_dy;
	public float qR_TyName_dx;
	public float qR_TyName_dy;
	/// <summary>
	/// Type-name offsets used only in row 1, and only when its quest is a main quest. Other rows
	/// always use qR_TyName_dx/dy.
	/// </summary>
	public float qR_TyName_dx_main;
	public float qR_TyName_dy_main;
	public float qR_Name_dx;
	public float qR_Name_dy;
	public float qR_Prog_dx;
	public float qR_Prog_dy;
	public float qR_CIcon_dx;
	public float qR_CIcon_dy;
	public float qR_Cash_dx;
	public float qR_Cash_dy;
	public float questRequest2_x;
	public float questRequest2_y;
	public float questRequest2_width;
	public float questRequest2_height;
	public float questRequest3_x;
	public float questRequest3_y;
	public float questRequest3_width;
	public float questRequest3_height;
	public float questRequest4_x;
	public float questRequest4_y;
	public float questRequest4_width;
	public float questRequest4_height;
	public float questRequest5_x;
	public float questRequest5_y;
	public float questRequest5_width;
	public float questRequest5_height;
	public float questRequest6_x;
	public float questRequest6_y;
	public float questRequest6_width;
	public float questRequest6_height;
	public float questRequest7_x;
	public float questRequest7_y;
	public float questRequest7_width;
	public float questRequest7_height;
	public float questRequest8_x;
	public float questRequest8_y;
	public float questRequest8_width;
	public float questRequest8_height;
	public float questRequest9_x;
	public float questRequest9_y;
	public float questRequest9_width;
	public float questRequest9_height;
	public float questRequest10_x;
	public float questRequest10_y;
	public float questRequest10_width;
	public float questRequest10_height;
	public GUISkin customGUISkin;
	/// <summary>
	/// Background of the detail pane. qReqDisc_Bk_y starts at Screen.height + 80 (below the screen)
	/// and OnGUI eases it to 94.8 while open.
	/// </summary>
	public Texture2D qreqDisc_Bk_Tex;
	public float qReqDisc_Bk_x;
	public float qReqDisc_Bk_y;
	public float qReqDisc_Bk_width;
	public float qReqDisc_Bk_height;
	/// <summary>
	/// One selection flag per board slot. Every row click clears the other nine, so at most one
	/// flag is true at a time.
	/// </summary>
	public bool[] qR_Select_flg = new bool[10];
	/// <summary>
	/// Index of the selected slot, or -10 for none. OnGUI indexes the board with it only while
	/// qR_ExComf_flg is true, and both are always set together.
	/// </summary>
	public int qR_Select_No = -10;
	/// <summary>
	/// When true, OnGUI draws the detail pane and the confirm and cancel buttons for slot
	/// qR_Select_No.
	/// </summary>
	public bool qR_ExComf_flg;
	public float qR_Ex_Name_x;
	public float qR_Ex_Name_y;
	public float qR_Ex_Name_width;
	public float qR_Ex_Name_height;
	public float qR_Ex_BigTex_x;
	public float qR_Ex_BigTex_y;
	public float qR_Ex_BigTex_width;
	public float qR_Ex_BigTex_height;
	public float qR_Ex_FQuan_x;
	public float qR_Ex_FQuan_y;
	public float qR_Ex_FQuan_width;
	public float qR_Ex_FQuan_height;
	public float qR_Ex_CurQuan_x;
	public float qR_Ex_CurQuan_y;
	public float qR_Ex_CurQuan_width;
	public float qR_Ex_CurQuan_height;
	public float qR_Ex_RewCash_x;
	public float qR_Ex_RewCash_y;
	public float qR_Ex_RewCash_width;
	public float qR_Ex_RewCash_height;
	public float qR_Ex_RewItem_x;
	public float qR_Ex_RewItem_y;
	public float qR_Ex_RewItem_width;
	public float qR_Ex_RewItem_height;
	public float qR_Ex_PlaceName_x;
	public float qR_Ex_PlaceName_y;
	public float qR_Ex_PlaceName_width;
	public float qR_Ex_PlaceName_height;
	/// <summary>
	/// Backing box and button rectangles for confirm and cancel. The dx/dy/dw/dh values shift and
	/// enlarge the box drawn behind each button.
	/// </summary>
	public float qR_Cof_Bk_x;
	public float qR_Cof_Bk_y;
	public float qR_Cof_Bk_width;
	public float qR_Cof_Bk_height;
	public float qR_Cof_Button_x;
	public float qR_Cof_Button_y;
	public float qR_Cof_Button_width;
	public float qR_Cof_Button_height;
	public float qR_Cof_dx;
	public float qR_Cof_dy;
	public float qR_Cof_dw;
	public float qR_Cof_dh;
	public float qR_Canc_Button_x;
	public float qR_Canc_Button_y;
	public float qR_Canc_Button_width;
	public float qR_Canc_Button_height;
	/// <summary>
	/// Animation component on this object, fetched in Awake. It plays anime_Bow on a successful
	/// accept and anime_Greeting when Register finds no free slot.
	/// </summary>
	private Animation _animation;
	public AnimationClip anime_Bow;
	public AnimationClip anime_Greeting;
	/// <summary>
	/// SmoothDamp velocity state, which must persist across frames for the easing to work. Only the
	/// x of the first and the y of the second are used.
	/// </summary>
	public Vector3 verocity_qRDisp = Vector3.zero;
	public Vector3 verocity_qR_Ex = Vector3.zero;
	/// <summary>
	/// Time.time written on every frame the board is open. The closing animation runs while less
	/// than one second has passed since then.
	/// </summary>
	public float qR_Mneu_RemainingTime;
	public float qR_Close_x;
	public float qR_Close_y;
	public float qR_Close_width;
	public float qR_Close_height;
	public GUIStyle closeButton_Style;
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
	public n_Inventory inventory_cash;
	public GUIStyle qR_CofCanc_Style;
	/// <summary>
	/// Set on confirm or cancel with guiSeal_RemainingTime as its start time. OnGUI clears it once
	/// more than 3 seconds have passed.
	/// </summary>
	public bool guiSeal_flg;
	public float guiSeal_RemainingTime;
	public GameObject AttentionText_Prefab;
	private GameObject alternateChar_System_Guild_Obj_cash;
	private n_AlternateChar_System_Guild alternateChar_System_Guild_cash;
	private n_Voice_Guild_DB voice_DB_cash;
	/// <summary>
	/// Copied from the alternate character system each open frame. It selects the voice entry in
	/// voice_DB_cash and decides which bow animation is played.
	/// </summary>
	public int voiceDB_No_cp;
	private n_Animation_Yumiru_AlternateSys animation_Yumiru_Guild_cash;
	/// <summary>
	/// Set when confirm is pressed. It hides the confirm and cancel buttons until more than 4.2
	/// seconds have passed since remainingTimerBtn.
	/// </summary>
	public bool timerBtn_flg;
	public float remainingTimerBtn;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	/// <summary>
	/// Language index used for every localized string here and for the database's per-language name
	/// arrays.
	/// </summary>
	public int lang_Set_No_copy;

	/// <summary>
	/// Stores the given language index with no range check. Every localized lookup in OnGUI uses
	/// it, so it must be a valid index for all of those arrays.
	/// </summary>
	public virtual void Language_Set_No_Change (int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the current language index from the n_Language_Controll component on the object tagged
	/// Player_Manage.
	/// </summary>
	public virtual void  Init_Lang_Set ()
	{
		lang_Set_No_copy = ((n_Language_Controll) (GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	/// <summary>
	/// Caches the AudioSource on the object tagged SE_AudioSystem, used for menu sounds, and the
	/// n_pMenu_SE_DB found through its n_SE_AudioSystem.pMenu_SE. Both must be set before OnGUI
	/// plays any menu sound.
	/// </summary>
	public virtual void  Cash_SE_AudioSystem ()
	{
		pSE_AudioSource_cash = (AudioSource) (GameObject.FindGameObjectWithTag("SE_AudioSystem")).GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB) ((n_SE_AudioSystem) pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Runs before Start. It resolves the quest database, clears the selection and parks both
	/// panels off screen so the first open animates in.
	/// </summary>
	public virtual void  Awake ()
	{
		// The database component is taken from the object referenced by questDataBase_Prefab on
		// the Player_Manage object's n_QuestManage_Player.
		questDataBase = (n_Quest_DataBase) ((n_QuestManage_Player) (GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_QuestManage_Player))).questDataBase_Prefab.GetComponent(typeof(n_Quest_DataBase));
		int i = 0;
		i = 0;
		while (i < qR_Select_flg.Length)
		{
			qR_Select_flg[i] = false;
			i++;
		}
		qR_Select_No = -10;
		questRequest_scrollPosition = Vector2.zero;
		_animation = (Animation) this.GetComponent(typeof(Animation));
		// Starting positions match the slide-out targets in OnGUI, -600 for the board and 80
		// pixels below the screen for the detail pane.
		questRequestDisp_x = -600;
		qReqDisc_Bk_y = Screen.height + 80;
	}

	/// <summary>
	/// Caches the scene objects and builds the board. FindGameObjectWithTag returns null when no
	/// object has the tag, and the GetComponent call that follows would then throw.
	/// </summary>
	public virtual void  Start ()
	{
		alternateChar_System_Guild_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Guild_cash = (n_AlternateChar_System_Guild) alternateChar_System_Guild_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Guild));
		voice_DB_cash = (n_Voice_Guild_DB) (GameObject.FindGameObjectWithTag("VoiceEquipShop_DB")).GetComponent(typeof(n_Voice_Guild_DB));
		animation_Yumiru_Guild_cash = (n_Animation_Yumiru_AlternateSys) (GameObject.FindGameObjectWithTag("Guild_Sub")).GetComponent(typeof(n_Animation_Yumiru_AlternateSys));
		// The language index is read before the board is first drawn.
		Init_Lang_Set();
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player) player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		inventory_cash = (n_Inventory) player_Manage_cash.GetComponent(typeof(n_Inventory));
		// Both player-manager fields must be set before QRE_SlotSetting, because its filtering and
		// main-quest checks read the accepted-quest array through them.
		QuestManage_Player_cash = (n_QuestManage_Player) player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		quest_RankLv_copy = QuestManage_Player_cash.quest_RankLv;
		// The board is built once here, from the rank read on the line above.
		QRE_SlotSetting(quest_RankLv_copy);
		Cash_SE_AudioSystem();
	}

	/// <summary>
	/// Walks the array once and swaps each position i with a position drawn by
	/// UnityEngine.Random.Range(0, Length). Because the int overload excludes the maximum, every
	/// index is in range. An empty array is left unchanged.
	/// </summary>
	public virtual void  Shuffle (int[] deck)
	{
		int i = 0;
		i = 0;
		while (i < deck.Length)
		{
			int temp = deck[i];
			int r = UnityEngine.Random.Range(0, deck.Length);
			deck[i] = deck[r];
			deck[r] = temp;
			i++;
		}
	}

	/// <summary>
	/// Copies ary2 into ary1 position by position for ary1's length, so ary2 must be at least as
	/// long. Rank 1 uses it to copy the ten-entry buffer onto the ten board slots.
	/// </summary>
	public virtual void  QuestSlot_PartCopy (int[] ary1, int[] ary2)
	{
		int i = 0;
		i = 0;
		while (i < ary1.Length)
		{
			ary1[i] = ary2[i];
			i++;
		}
	}

	/// <summary>
	/// Zeroes the work buffer so that pool entries from an earlier copy cannot remain.
	/// </summary>
	public virtual void  Init_QRLvDT ()
	{
		for (int i = 0; i < questRequest_LvAny_All_DispTerm.Length; i++)
		{
			questRequest_LvAny_All_DispTerm[i] = 0;
		}
	}

	/// <summary>
	/// Clears the buffer and then copies the pool to its front. With a six-entry pool, indices 6 to
	/// 9 stay 0 and later count as empty.
	/// </summary>
	public virtual void  Copy_QRLvAll_To_QRLvDT (int[] ary)
	{
		Init_QRLvDT();
		for (int i = 0; i < ary.Length; i++)
		{
			questRequest_LvAny_All_DispTerm[i] = ary[i];
		}
	}

	/// <summary>
	/// Compacts the array in place: each zero is filled with the next positive value found after
	/// it, so non-zero entries keep their order and zeros gather at the end. Trace: [0,5,0,7]
	/// becomes [5,0,0,7], then [5,7,0,0].
	/// </summary>
	public virtual void  AutoSort_Glv (int[] ary)
	{
		int i = 0;
		int shift = default(int);
		bool find = false;
		while (i < ary.Length)
		{
			if (ary[i] == 0)
			{
				shift = i + 1;
				while ((shift < ary.Length) && !find)
				{
					if (ary[shift] > 0)
					{
						ary[i] = ary[shift];
						ary[shift] = 0;
						find = true;
					}
					else
					{
						shift++;
					}
				}
				// Resetting find lets the search run again for the next zero. Without it, only the
				// first gap would ever be filled.
				find = false;
				i++;
			}
			else
			{
				i++;
			}
		}
	}

	/// <summary>
	/// Loads the pool into the work buffer, then zeroes each buffer entry that matches a quest ID
	/// in the player's accepted array. Each match clears only the first equal entry it finds.
	/// </summary>
	public virtual void  Except_cuQA (int[] ary)
	{
		Copy_QRLvAll_To_QRLvDT(ary);

		int i = 0;
		int j = 0;

		// The removal pass runs only when accepted slot 0 holds a positive ID. When that slot is
		// 0, the buffer keeps every pool entry.
		if (questManage_Player_cash.cuQuestAccept[i] > 0)
		{
			for (i = 0; i < questManage_Player_cash.cuQuestAccept.Length; i++)
			{
				for (j = 0; j < ary.Length; j++)
				{
					if (questManage_Player_cash.cuQuestAccept[i] == questRequest_LvAny_All_DispTerm[j])
					{
						questRequest_LvAny_All_DispTerm[j] = 0;
						j = 0;
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true when the rank's main quest ID, questMain_Manage[rank - 1], is already in the
	/// accepted array. The rank must be at least 1 or the index is -1.
	/// </summary>
	public virtual bool  Judge_Assign_MainQuest (int QR_RankLv_copy)
	{
		int i = 0;
		for (i = 0; i < QuestManage_Player_cash.cuQuestAccept.Length; i++)
		{
			if (QuestManage_Player_cash.cuQuestAccept[i] == questDataBase.questMain_Manage[QR_RankLv_copy - 1])
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Puts the rank's main quest into board slot 0 when the player's mainQuestClearRank is at most
	/// quest_RankLv and that quest is not already accepted. Example: rank 3 with mainQuestClearRank
	/// 3 writes questMain_Manage[2] into slot 0 and replaces the shuffled quest that was there.
	/// </summary>
	public virtual void  Judge_MainQuestClear (int QR_RankLv_copy)
	{
		bool assign_flg = Judge_Assign_MainQuest(QR_RankLv_copy);
		if ((QuestManage_Player_cash.mainQuestClearRank <= QuestManage_Player_cash.quest_RankLv) && !assign_flg)
		{
			questRequest_Enumeration_Slot[0] = questDataBase.questMain_Manage[QR_RankLv_copy - 1];
		}
	}

	/// <summary>
	/// The first part of the board takes at most 5 quests from the current rank, stopping at the
	/// first 0. The rest, up to 10 entries, comes from the lower-rank pool. Example: if ary[3] is
	/// 0, slots 0 to 2 take ary[0..2] and slots 3 to 9 take ltRank_ary[0..6]. Slots past the end
	/// of ltRank_ary are set to 0.
	/// </summary>
	public virtual void  Set_EnumSlot (int[] ary, int[] ltRank_ary)
	{
		int i;
		bool noEntry_Find = false;
		int endOfEntry = 0;
		i = 0;
		// The scan reads ary[0] to ary[4], so ary needs at least five entries. The ten-entry work
		// buffer always passes it.
		while (i < 5)
		{
			if (ary[i] == 0)
			{
				noEntry_Find = true;
				endOfEntry = i;
				break;
			}
			++i;
		}

		if (!noEntry_Find)
		{
			endOfEntry = 5;
		}

		i = 0;
		while (i < endOfEntry)
		{
			questRequest_Enumeration_Slot[i] = ary[i];
			++i;
		}

		// count indexes the lower-rank pool separately from i, so the pool is read from its start
		// no matter where the current-rank entries end.
		int count = 0;
		i = endOfEntry;
		while (i < 10)
		{
			questRequest_Enumeration_Slot[i] = count < ltRank_ary.Length ? ltRank_ary[count] : 0;
			++count;
			++i;
		}
	}

	/// <summary>
	/// Prepares a lower-rank pool: copies the source into its working copy, zeroes accepted quest
	/// IDs, shuffles, then compacts so the remaining IDs come first in random order and
	/// Set_EnumSlot can read them from index 0.
	/// </summary>
	public virtual void  LessthanRank_QuestShuffle (int[] ary_sorce, int[] ary_copy)
	{
		int i;
		i = 0;
		while (i < ary_sorce.Length)
		{
			ary_copy[i] = ary_sorce[i];
			++i;
		}

		int j = 0;
		int k = 0;

		// As in Except_cuQA, accepted quests are removed only when accepted slot 0 holds a
		// positive ID.
		if (questManage_Player_cash.cuQuestAccept[j] > 0)
		{
			for (j = 0; j < questManage_Player_cash.cuQuestAccept.Length; j++)
			{
				for (k = 0; k < ary_copy.Length; k++)
				{
					if (questManage_Player_cash.cuQuestAccept[j] == ary_copy[k])
					{
						ary_copy[k] = 0;
						k = 0;
						break;
					}
				}
			}
		}

		// Shuffling must happen before compacting. In the other order the zeros would be scattered
		// back among the IDs.
		Shuffle(ary_copy);
		AutoSort_Glv(ary_copy);
	}

	/// <summary>
	/// Keeps the first five entries (indices 0 to 4) and zeroes the rest. Example: a full ten-slot
	/// board keeps five rows and loses indices 5 to 9.
	/// </summary>
	public virtual void  Cancel_morethan_6 (int[] ary_Disp)
	{
		int i;
		i = 5;
		while (i < ary_Disp.Length)
		{
			ary_Disp[i] = 0;
			++i;
		}
	}

	/// <summary>
	/// Builds the board for the given rank. Every branch removes accepted quests before shuffling,
	/// so the freed entries become zeros that compaction pushes to the end.
	/// </summary>
	public virtual void  QRE_SlotSetting (int QR_RankLv_copy)
	{
		// Rank 1 has no lower-rank pool. The compacted current-rank list goes straight onto the
		// board, the main quest may take slot 0, and the board is then cut to five entries.
		if (QR_RankLv_copy == 1)
		{
			Except_cuQA(questRequest_Lv1_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			QuestSlot_PartCopy(questRequest_Enumeration_Slot, questRequest_LvAny_All_DispTerm);
			Judge_MainQuestClear(QR_RankLv_copy);
			Cancel_morethan_6(this.questRequest_Enumeration_Slot);
		}
		else if (QR_RankLv_copy == 2)
		{
			LessthanRank_QuestShuffle(this.lt1_RankQuest, this.lt1_RankQuest_copy);
			Except_cuQA(questRequest_Lv2_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt1_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 3)
		{
			LessthanRank_QuestShuffle(this.lt2_RankQuest, this.lt2_RankQuest_copy);
			Except_cuQA(questRequest_Lv3_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt2_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 4)
		{
			LessthanRank_QuestShuffle(this.lt3_RankQuest, this.lt3_RankQuest_copy);
			Except_cuQA(questRequest_Lv4_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt3_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 5)
		{
			LessthanRank_QuestShuffle(this.lt4_RankQuest, this.lt4_RankQuest_copy);
			Except_cuQA(questRequest_Lv5_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt4_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 6)
		{
			LessthanRank_QuestShuffle(this.lt5_RankQuest, this.lt5_RankQuest_copy);
			Except_cuQA(questRequest_Lv6_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt5_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 7)
		{
			LessthanRank_QuestShuffle(this.lt6_RankQuest, this.lt6_RankQuest_copy);
			Except_cuQA(questRequest_Lv7_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt6_RankQuest_copy);
			Judge_MainQuestClear(QR_RankLv_copy);
		}
		else if (QR_RankLv_copy == 8)
		{
			LessthanRank_QuestShuffle(this.lt6_RankQuest, this.lt6_RankQuest_copy);
			Except_cuQA(questRequest_Lv7_All);
			Shuffle(questRequest_LvAny_All_DispTerm);
			AutoSort_Glv(questRequest_LvAny_All_DispTerm);
			Set_EnumSlot(questRequest_LvAny_All_DispTerm, lt6_RankQuest_copy);
		}
	}

	/// <summary>
	/// Places a quest ID in the first free accepted slot, as reported by SearchVoid_cuQASlot
	/// (negative means none), and sets its starting progress. Battle quests start at 0. Non-battle
	/// quests start at the inventory count of their quest item.
	/// </summary>
	public virtual void  Register (int QD_id)
	{
		int empty_Slot = default(int);
		empty_Slot = questManage_Player_cash.SearchVoid_cuQASlot();
		if (empty_Slot >= 0)
		{
			questManage_Player_cash.cuQuestAccept[empty_Slot] = QD_id;

			if (questDataBase.quest_DataBase[QD_id].questType == QUEST_TYPE.Battle)
			{
				questManage_Player_cash.cuQuestProgress[empty_Slot] = 0;

				// Seven battle IDs start at 1 once mainBoss_DefeatCont reaches their threshold: 9
				// needs 1, 18 needs 2, 25 needs 3, 34 needs 4, 43 needs 5, 53 needs 6 and 59 needs
				// 7. Example: ID 25 with a count of 3 starts at progress 1.
				if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 9)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 1)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 18)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 2)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 25)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 3)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 34)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 4)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 43)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 5)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if (questManage_Player_cash.cuQuestAccept[empty_Slot] == 53)
				{
					if (questManage_Player_cash.mainBoss_DefeatCont >= 6)
					{
						questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
					}
				}
				else if ((questManage_Player_cash.cuQuestAccept[empty_Slot] == 59) && (questManage_Player_cash.mainBoss_DefeatCont >= 7))
				{
					questManage_Player_cash.cuQuestProgress[empty_Slot] = 1;
				}
			}
			else
			{
				int item_Slot = default(int);

				// Search_SameItem returns a negative value when the item is not in the inventory,
				// and progress then starts at 0.
				item_Slot = inventory_cash.Search_SameItem(questDataBase.quest_DataBase[QD_id].quest_ItemID);
				if (item_Slot >= 0)
				{
					int item_QAmount = default(int);
					item_QAmount = inventory_cash.Search_SameItem_Quantity(item_Slot);
					questManage_Player_cash.cuQuestProgress[empty_Slot] = item_QAmount;
				}
				else
				{
					questManage_Player_cash.cuQuestProgress[empty_Slot] = 0;
				}
			}
		}
		else
		{
			// When no accepted slot is free, nothing is written and only the greeting animation
			// plays.
			_animation.Play(anime_Greeting.name);
		}
			
	}

	/// <summary>
	/// Empties the given board slot and compacts the board so the rows below move up. Example:
	/// [4,7,9,0,...] with slot 1 removed becomes [4,9,0,...].
	/// </summary>
	public virtual void  Delete_QRContent (int qR_Select_No_copy)
	{
		questRequest_Enumeration_Slot[qR_Select_No_copy] = 0;
		AutoSort_QRSlot();
	}

	/// <summary>
	/// The same compaction as AutoSort_Glv, applied to the board. Zeros move to the end and the
	/// remaining quest IDs keep their order.
	/// </summary>
	public virtual void  AutoSort_QRSlot ()
	{
		int i = 0;
		int shift = default(int);
		bool find = false;
		while (i < questRequest_Enumeration_Slot.Length)
		{
			if (questRequest_Enumeration_Slot[i] == 0)
			{
				shift = i + 1;
				while ((shift < questRequest_Enumeration_Slot.Length) && !find)
				{
					if (questRequest_Enumeration_Slot[shift] > 0)
					{
						questRequest_Enumeration_Slot[i] = questRequest_Enumeration_Slot[shift];
						questRequest_Enumeration_Slot[shift] = 0;
						find = true;
					}
					else
					{
						shift++;
					}
				}
				find = false;
				i++;
			}
			else
			{
				i++;
			}
		}
	}

	/// <summary>
	/// Returns true when at least one accepted slot holds 0, so true means there is room for
	/// another quest. OnGUI treats it that way.
	/// </summary>
	public virtual bool  Judge_Full_cuQuestAccept ()
	{
		int i = 0;
		for (i = 0; i < questManage_Player_cash.cuQuestAccept.Length; i++)
		{
			if (questManage_Player_cash.cuQuestAccept[i] == 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Plays the decision sound at once, waits 0.3 seconds, then plays the guild voice line on this
	/// object's AudioSource. voiceDB_No_cp is read after the wait, so the voice entry reflects its
	/// value at that moment.
	/// </summary>
	public virtual IEnumerator  Voice_SE_ItsYourselfToWork ()
	{
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.3f);
		this.GetComponent<AudioSource>().clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_ItsYourselfToWork;
		this.GetComponent<AudioSource>().PlayOneShot(voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_ItsYourselfToWork);
	}

	/// <summary>
	/// Draws and handles the board once per GUI event. The open branch takes input, and the else
	/// branch only animates the panel away.
	/// </summary>
	public virtual void  OnGUI ()
	{

		if (customGUISkin)
			GUI.skin = customGUISkin;

		// The current positions are copied before easing so SmoothDamp gets the previous values
		// while the fields receive the new ones.
		float _copy_questRequestDisp_x = questRequestDisp_x;
		float _copy_qReqDisc_Bk_y = qReqDisc_Bk_y;
		if (questAccept_copy_flg)
		{
			// Eases the board toward x = 16 and the detail pane toward y = 94.8, with a 0.1 second
			// smooth time and maximum speeds of 1300 and 1800 per second.
			questRequestDisp_x = Mathf.SmoothDamp(_copy_questRequestDisp_x, 16, ref verocity_qRDisp.x, 0.1f, 1300);
			qReqDisc_Bk_y = Mathf.SmoothDamp(_copy_qReqDisc_Bk_y, 94.8f, ref verocity_qR_Ex.y, 0.1f, 1800);

			// The close button returns to the guild main menu through the n_GuildMenu_Main on this
			// same object and clears the selection. qR_Select_No keeps its value, but with
			// qR_ExComf_flg false it is never read.
			if (GUI.Button(new Rect(qR_Close_x, qR_Close_y, qR_Close_width, qR_Close_height), "X", closeButton_Style))
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				n_GuildMenu_Main guild = (n_GuildMenu_Main) this.GetComponent(typeof(n_GuildMenu_Main));
				guild.questAccept_flg = false;
				questAccept_copy_flg = false;
				guild.shopMenuMain_flg2 = true;
				int i = 0;
				i = 0;
				while (i < qR_Select_flg.Length)
				{
					qR_Select_flg[i] = false;
					i++;
				}
				qR_ExComf_flg = false;

			}

			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);

			// The content rect is 100 narrower than the view and taller by qR_scrollPos_Height, so
			// the vertical scroll range equals that extra height. Both scrollbars are shown only
			// when needed.
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width - (100), questRequestDisp_height + qR_scrollPos_Height), false, false);

			// Refreshed every open frame so the voice and bow choices follow the active alternate
			// character.
			voiceDB_No_cp = alternateChar_System_Guild_cash.voiceDB_No;

			// Row 1: background by selection state, then a transparent button. A click selects
			// this row alone, plays the select sound only if the row was not already selected, and
			// opens the detail pane.
			if (questRequest_Enumeration_Slot[0] > 0)
			{
				if (!qR_Select_flg[0])
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[0])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = true;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 0;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest1_x + qR_TyIcon_dx, questRequest1_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questTypeIcon);
				// Only row 1 checks for a main quest, because the main quest can be placed only in
				// slot 0. Main quests use the _main type-name offsets and the battle suffix.
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{

					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx_main, questRequest1_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questTypeName[lang_Set_No_copy], "QuestType");
					// The number shown is the database's questProgress for this quest ID, not the
					// player's accepted progress.
					GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx, questRequest1_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questTypeName[lang_Set_No_copy], "QuestType");
					if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questType == QUEST_TYPE.Battle)
					{
						GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
					}
					else
					{
						GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					}
				}

				GUI.Label(new Rect(questRequest1_x + qR_Name_dx, questRequest1_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				GUI.DrawTexture(new Rect(questRequest1_x + qR_CIcon_dx, questRequest1_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest1_x + qR_Cash_dx, questRequest1_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questRewardCash.ToString(), "TextStyle_Money");
			}

			// Rows 2 to 10 repeat row 1 with their own anchors and indices, except that none of
			// them checks for a main quest.
			if (questRequest_Enumeration_Slot[1] > 0)
			{
				if (!qR_Select_flg[1])
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[1])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = true;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 1;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest2_x + qR_TyIcon_dx, questRequest2_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questTypeIcon);
				GUI.Label(new Rect(questRequest2_x + qR_TyName_dx, questRequest2_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questTypeName[lang_Set_No_copy], "QuestType");

				GUI.Label(new Rect(questRequest2_x + qR_Name_dx, questRequest2_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}

				GUI.DrawTexture(new Rect(questRequest2_x + qR_CIcon_dx, questRequest2_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest2_x + qR_Cash_dx, questRequest2_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[2] > 0)
			{
				if (!qR_Select_flg[2])
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[2])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = true;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 2;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest3_x + qR_TyIcon_dx, questRequest3_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questTypeIcon);
				GUI.Label(new Rect(questRequest3_x + qR_TyName_dx, questRequest3_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest3_x + qR_Name_dx, questRequest3_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest3_x + qR_CIcon_dx, questRequest3_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest3_x + qR_Cash_dx, questRequest3_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[3] > 0)
			{
				if (!qR_Select_flg[3])
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[3])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = true;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 3;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest4_x + qR_TyIcon_dx, questRequest4_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questTypeIcon);
				GUI.Label(new Rect(questRequest4_x + qR_TyName_dx, questRequest4_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest4_x + qR_Name_dx, questRequest4_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest4_x + qR_CIcon_dx, questRequest4_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest4_x + qR_Cash_dx, questRequest4_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[4] > 0)
			{
				if (!qR_Select_flg[4])
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[4])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = true;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 4;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest5_x + qR_TyIcon_dx, questRequest5_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questTypeIcon);
				GUI.Label(new Rect(questRequest5_x + qR_TyName_dx, questRequest5_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest5_x + qR_Name_dx, questRequest5_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest5_x + qR_CIcon_dx, questRequest5_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest5_x + qR_Cash_dx, questRequest5_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[5] > 0)
			{
				if (!qR_Select_flg[5])
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[5])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = true;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 5;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest6_x + qR_TyIcon_dx, questRequest6_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questTypeIcon);
				GUI.Label(new Rect(questRequest6_x + qR_TyName_dx, questRequest6_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest6_x + qR_Name_dx, questRequest6_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest6_x + qR_Prog_dx, questRequest6_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest6_x + qR_Prog_dx, questRequest6_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest6_x + qR_CIcon_dx, questRequest6_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest6_x + qR_Cash_dx, questRequest6_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[5]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[6] > 0)
			{
				if (!qR_Select_flg[6])
				{
					GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[6])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = true;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 6;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest7_x + qR_TyIcon_dx, questRequest7_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questTypeIcon);
				GUI.Label(new Rect(questRequest7_x + qR_TyName_dx, questRequest7_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest7_x + qR_Name_dx, questRequest7_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest7_x + qR_Prog_dx, questRequest7_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest7_x + qR_Prog_dx, questRequest7_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest7_x + qR_CIcon_dx, questRequest7_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest7_x + qR_Cash_dx, questRequest7_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[6]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[7] > 0)
			{
				if (!qR_Select_flg[7])
				{
					GUI.DrawTexture(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[7])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = true;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = false;
					qR_Select_No = 7;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest8_x + qR_TyIcon_dx, questRequest8_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questTypeIcon);
				GUI.Label(new Rect(questRequest8_x + qR_TyName_dx, questRequest8_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest8_x + qR_Name_dx, questRequest8_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest8_x + qR_Prog_dx, questRequest8_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest8_x + qR_Prog_dx, questRequest8_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest8_x + qR_CIcon_dx, questRequest8_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest8_x + qR_Cash_dx, questRequest8_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[7]].questRewardCash.ToString(), "TextStyle_Money");
			}

			if (questRequest_Enumeration_Slot[8] > 0)
			{
				if (!qR_Select_flg[8])
				{
					GUI.DrawTexture(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[8])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = true;
					qR_Select_flg[9] = false;
					qR_Select_No = 8;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest9_x + qR_TyIcon_dx, questRequest9_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questTypeIcon);
				GUI.Label(new Rect(questRequest9_x + qR_TyName_dx, questRequest9_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest9_x + qR_Name_dx, questRequest9_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest9_x + qR_Prog_dx, questRequest9_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest9_x + qR_Prog_dx, questRequest9_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest9_x + qR_CIcon_dx, questRequest9_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest9_x + qR_Cash_dx, questRequest9_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[8]].questRewardCash.ToString(), "TextStyle_Money");
			}

			// Slot 9 is the last board entry, so the board never shows more than ten rows.
			if (questRequest_Enumeration_Slot[9] > 0)
			{
				if (!qR_Select_flg[9])
				{
					GUI.DrawTexture(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
					if (!qR_Select_flg[9])
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					}
					qR_Select_flg[0] = false;
					qR_Select_flg[1] = false;
					qR_Select_flg[2] = false;
					qR_Select_flg[3] = false;
					qR_Select_flg[4] = false;
					qR_Select_flg[5] = false;
					qR_Select_flg[6] = false;
					qR_Select_flg[7] = false;
					qR_Select_flg[8] = false;
					qR_Select_flg[9] = true;
					qR_Select_No = 9;
					qR_ExComf_flg = true;
				}

				GUI.DrawTexture(new Rect(questRequest10_x + qR_TyIcon_dx, questRequest10_y + qR_TyIcon_dy, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questTypeIcon);
				GUI.Label(new Rect(questRequest10_x + qR_TyName_dx, questRequest10_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questTypeName[lang_Set_No_copy], "QuestType");
				GUI.Label(new Rect(questRequest10_x + qR_Name_dx, questRequest10_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questName[lang_Set_No_copy], "QuestRequest_Menu");
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(questRequest10_x + qR_Prog_dx, questRequest10_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money");
				}
				else
				{
					GUI.Label(new Rect(questRequest10_x + qR_Prog_dx, questRequest10_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
				}
				GUI.DrawTexture(new Rect(questRequest10_x + qR_CIcon_dx, questRequest10_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
				GUI.Label(new Rect(questRequest10_x + qR_Cash_dx, questRequest10_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[9]].questRewardCash.ToString(), "TextStyle_Money");
			}

			// Closes the scroll view opened above. Everything after this is drawn in screen
			// coordinates.
			GUI.EndScrollView();

			// The detail background is drawn at its animated y on every open frame, even when no
			// row is selected.
			GUI.DrawTexture(new Rect(qReqDisc_Bk_x, qReqDisc_Bk_y, qReqDisc_Bk_width, qReqDisc_Bk_height), (Texture)qreqDisc_Bk_Tex);

			// qR_Select_No is a valid 0 to 9 index here because every row click sets it together
			// with qR_ExComf_flg.
			if (qR_ExComf_flg)
			{
				GUI.Label(new Rect(qR_Ex_Name_x, qR_Ex_Name_y, qR_Ex_Name_width, qR_Ex_Name_height), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questName[lang_Set_No_copy], "QR_Ex_Name");
				GUI.DrawTexture(new Rect(qR_Ex_BigTex_x, qR_Ex_BigTex_y, qR_Ex_BigTex_width, qR_Ex_BigTex_height), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questTexture);

				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questType == QUEST_TYPE.Battle)
				{

					GUI.Label(new Rect(qR_Ex_FQuan_x, qR_Ex_FQuan_y, qR_Ex_FQuan_width, qR_Ex_FQuan_height), toubatu_Quan[lang_Set_No_copy] + questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questProgress.ToString(), "Quest_Explain");
				}
				else
				{
					GUI.Label(new Rect(qR_Ex_FQuan_x, qR_Ex_FQuan_y, qR_Ex_FQuan_width, qR_Ex_FQuan_height), needed_Quan[lang_Set_No_copy] + questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questProgress.ToString(), "Quest_Explain");
				}

				// The current-count line for battle quests: subQ battles always show 0, and the
				// seven listed main IDs show 1 once mainBoss_DefeatCont reaches the same
				// thresholds Register uses. Any other battle quest gets no current-count line.
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questType == QUEST_TYPE.Battle)
				{
					if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].quest_MS_Type == QUEST_MS_TYPE.subQ)
					{
						GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 9)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 1)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 18)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 2)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 25)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 3)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 34)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 4)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 43)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 5)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 53)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 6)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
					else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questID == 59)
					{
						if (questManage_Player_cash.mainBoss_DefeatCont >= 7)
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "1", "Quest_Explain");
						}
						else
						{
							GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
						}
					}
				}
				else
				{
					// Non-battle quests show the inventory count of their quest item, or 0 when
					// Search_SameItem finds none. This matches the starting progress Register will
					// store.
					int item_Slot = default(int);
					item_Slot = inventory_cash.Search_SameItem(questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].quest_ItemID);

					if (item_Slot >= 0)
					{
						int item_QAmount = default(int);
						item_QAmount = inventory_cash.Search_SameItem_Quantity(item_Slot);
						GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + item_QAmount, "Quest_Explain");
					}
					else
					{
						GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + "0", "Quest_Explain");
					}
				}
				GUI.Label(new Rect(qR_Ex_RewCash_x, qR_Ex_RewCash_y, qR_Ex_RewCash_width, qR_Ex_RewCash_height), reward[lang_Set_No_copy] + questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questRewardCash.ToString(), "Quest_Explain");

				// Gather quests use the place prefix and Battle quests use place_Appear. Any other
				// type gets no place line.
				if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questType == QUEST_TYPE.Gather)
				{
					GUI.Label(new Rect(qR_Ex_PlaceName_x, qR_Ex_PlaceName_y, qR_Ex_PlaceName_width, qR_Ex_PlaceName_height), place[lang_Set_No_copy] + questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questMterialPlace[lang_Set_No_copy], "Quest_Place");
				}
				else if (questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questType == QUEST_TYPE.Battle)
				{
					GUI.Label(new Rect(qR_Ex_PlaceName_x, qR_Ex_PlaceName_y, qR_Ex_PlaceName_width, qR_Ex_PlaceName_height), place_Appear[lang_Set_No_copy] + questDataBase.quest_DataBase[questRequest_Enumeration_Slot[qR_Select_No]].questMterialPlace[lang_Set_No_copy], "Quest_Place");
				}

				// Confirm and cancel are hidden while the 4.2 second button timer runs.
				if (!timerBtn_flg)
				{
					GUI.Box(new Rect(qR_Cof_Bk_x, qR_Cof_Bk_y, qR_Cof_Bk_width, qR_Cof_Bk_height), string.Empty);
					GUI.Box(new Rect(qR_Cof_Button_x + qR_Cof_dx, qR_Cof_Button_y + qR_Cof_dy, qR_Cof_Button_width + qR_Cof_dw, qR_Cof_Button_height + qR_Cof_dh), string.Empty);
					if (GUI.Button(new Rect(qR_Cof_Button_x, qR_Cof_Button_y, qR_Cof_Button_width, qR_Cof_Button_height), takeOn[lang_Set_No_copy], "QuestComfirm"))
					{
						// The timer starts whether or not the accept succeeds.
						timerBtn_flg = true;
						remainingTimerBtn = Time.time;

						// True means an accepted slot is free.
						bool hasFreeSlot = Judge_Full_cuQuestAccept();
						if (hasFreeSlot)
						{
							StartCoroutine_Auto(Voice_SE_ItsYourselfToWork());

							// When voiceDB_No_cp is 0, the bow plays on this object's Animation.
							// Any other value makes the alternate character bow through PlayBow.
							if (voiceDB_No_cp == 0)
							{
								_animation.Play(anime_Bow.name);
							}
							else
							{
								animation_Yumiru_Guild_cash.PlayBow();
							}
							guiSeal_flg = true;
							guiSeal_RemainingTime = Time.time;

							// Register must read the ID before Delete_QRContent zeroes and
							// compacts the board. In the reverse order it would register the quest
							// shifted into that index, or 0.
							Register(questRequest_Enumeration_Slot[qR_Select_No]);
							Delete_QRContent(qR_Select_No);

						}
						else
						{
							// With no free slot, the quest stays on the board. A prohibition sound
							// plays and an AttentionText_Prefab instance is created.
							pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.prohibition);
							Instantiate(AttentionText_Prefab);
							guiSeal_flg = true;
							guiSeal_RemainingTime = Time.time;
						}

						// Whatever the outcome, the detail pane closes and the selection is
						// cleared, so the next frame draws no details.
						qR_ExComf_flg = false;

						int i = 0;
						i = 0;
						while (i < qR_Select_flg.Length)
						{
							qR_Select_flg[i] = false;
							i++;
						}
						qR_Select_No = -10;
					}
					// Cancel closes the details and clears the selection without touching the
					// board or the accepted quests.
					GUI.Box(new Rect(qR_Canc_Button_x + qR_Cof_dx, qR_Canc_Button_y + qR_Cof_dy, qR_Canc_Button_width + qR_Cof_dw, qR_Canc_Button_height + qR_Cof_dh), string.Empty);
					if (GUI.Button(new Rect(qR_Canc_Button_x, qR_Canc_Button_y, qR_Canc_Button_width, qR_Canc_Button_height), cancel[lang_Set_No_copy], "QuestComfirm"))
					{
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
						guiSeal_flg = true;
						guiSeal_RemainingTime = Time.time;

						qR_ExComf_flg = false;
						int i = 0;
						i = 0;
						while (i < qR_Select_flg.Length)
						{
							qR_Select_flg[i] = false;
							i++;
						}
						qR_Select_No = -10;
					}
				}
			}

			// Updated every open frame, so the closing animation gets a one-second window that
			// starts from the last open frame.
			qR_Mneu_RemainingTime = Time.time;

			// The seal set by confirm or cancel expires once more than 3 seconds have passed.
			if (guiSeal_RemainingTime + 3 < Time.time)
			{
				guiSeal_flg = false;
			}
		}
		else
		{
			// Slide-out: for up to one second after the last open frame, both panels ease back
			// toward their parked positions.
			if (qR_Mneu_RemainingTime + 1 > Time.time)
			{
				questRequestDisp_x = Mathf.SmoothDamp(_copy_questRequestDisp_x, -600, ref verocity_qRDisp.x, 0.1f, 1300);
				qReqDisc_Bk_y = Mathf.SmoothDamp(_copy_qReqDisc_Bk_y, Screen.height + 80, ref verocity_qR_Ex.y, 0.1f, 1800);

				GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty);

				// Unlike the open state, the content rect is only 20 narrower than the view.
				questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width - (20), questRequestDisp_height + qR_scrollPos_Height), false, false);

				// Only the first five slots are redrawn while closing. Their buttons have empty
				// bodies, so no row can be selected while the panel slides away.
				if (!qR_Select_flg[0])
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
				}

				if (questRequest_Enumeration_Slot[0] != 0)
				{
					// The type icon is drawn at the row anchor without the qR_TyIcon offsets, and
					// the progress suffix is always dicp_QuanKo whatever the quest type.
					GUI.DrawTexture(new Rect(questRequest1_x, questRequest1_y, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questTypeIcon);
					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx, questRequest1_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questTypeName[lang_Set_No_copy], "QuestType");
					GUI.Label(new Rect(questRequest1_x + qR_Name_dx, questRequest1_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questName[lang_Set_No_copy], "QuestRequest_Menu");
					GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					GUI.DrawTexture(new Rect(questRequest1_x + qR_CIcon_dx, questRequest1_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
					GUI.Label(new Rect(questRequest1_x + qR_Cash_dx, questRequest1_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[0]].questRewardCash.ToString(), "TextStyle_Money");
				}

				if (!qR_Select_flg[1])
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
				}

				// Rows 2 to 5 repeat row 1's closing layout with their own anchors and slot
				// indices.
				if (questRequest_Enumeration_Slot[1] != 0)
				{
					GUI.DrawTexture(new Rect(questRequest2_x, questRequest2_y, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questTypeIcon);
					GUI.Label(new Rect(questRequest2_x + qR_TyName_dx, questRequest2_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questTypeName[lang_Set_No_copy], "QuestType");

					GUI.Label(new Rect(questRequest2_x + qR_Name_dx, questRequest2_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questName[lang_Set_No_copy], "QuestRequest_Menu");
					GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					GUI.DrawTexture(new Rect(questRequest2_x + qR_CIcon_dx, questRequest2_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
					GUI.Label(new Rect(questRequest2_x + qR_Cash_dx, questRequest2_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[1]].questRewardCash.ToString(), "TextStyle_Money");
				}

				if (!qR_Select_flg[2])
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
				}

				if (questRequest_Enumeration_Slot[2] != 0)
				{
					GUI.DrawTexture(new Rect(questRequest3_x, questRequest3_y, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questTypeIcon);
					GUI.Label(new Rect(questRequest3_x + qR_TyName_dx, questRequest3_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questTypeName[lang_Set_No_copy], "QuestType");
					GUI.Label(new Rect(questRequest3_x + qR_Name_dx, questRequest3_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questName[lang_Set_No_copy], "QuestRequest_Menu");
					GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					GUI.DrawTexture(new Rect(questRequest3_x + qR_CIcon_dx, questRequest3_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
					GUI.Label(new Rect(questRequest3_x + qR_Cash_dx, questRequest3_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[2]].questRewardCash.ToString(), "TextStyle_Money");
				}

				if (!qR_Select_flg[3])
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
				}

				if (questRequest_Enumeration_Slot[3] != 0)
				{
					GUI.DrawTexture(new Rect(questRequest4_x, questRequest4_y, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questTypeIcon);
					GUI.Label(new Rect(questRequest4_x + qR_TyName_dx, questRequest4_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questTypeName[lang_Set_No_copy], "QuestType");
					GUI.Label(new Rect(questRequest4_x + qR_Name_dx, questRequest4_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questName[lang_Set_No_copy], "QuestRequest_Menu");
					GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					GUI.DrawTexture(new Rect(questRequest4_x + qR_CIcon_dx, questRequest4_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
					GUI.Label(new Rect(questRequest4_x + qR_Cash_dx, questRequest4_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[3]].questRewardCash.ToString(), "TextStyle_Money");
				}

				if (!qR_Select_flg[4])
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				}
				else
				{
					GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				}
				if (GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width - qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button"))
				{
				}

				if (questRequest_Enumeration_Slot[4] != 0)
				{
					GUI.DrawTexture(new Rect(questRequest5_x, questRequest5_y, 100, 100), (Texture)questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questTypeIcon);
					GUI.Label(new Rect(questRequest5_x + qR_TyName_dx, questRequest5_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questTypeName[lang_Set_No_copy], "QuestType");
					GUI.Label(new Rect(questRequest5_x + qR_Name_dx, questRequest5_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questName[lang_Set_No_copy], "QuestRequest_Menu");
					GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money");
					GUI.DrawTexture(new Rect(questRequest5_x + qR_CIcon_dx, questRequest5_y + qR_CIcon_dy, 60, 60), (Texture)questReward_moneyTex);
					GUI.Label(new Rect(questRequest5_x + qR_Cash_dx, questRequest5_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questRequest_Enumeration_Slot[4]].questRewardCash.ToString(), "TextStyle_Money");
				}

				// Closes the closing-state scroll view before the detail background is drawn in
				// screen space.
				GUI.EndScrollView();

				// The detail background eases toward Screen.height + 80, the same parked position
				// Awake sets.
				GUI.DrawTexture(new Rect(qReqDisc_Bk_x, qReqDisc_Bk_y, qReqDisc_Bk_width, qReqDisc_Bk_height), (Texture)qreqDisc_Bk_Tex);
			}
		}

		// Runs whether the board is open or closed, so the button timer ends 4.2 seconds after
		// confirm even if the panel was shut.
		if (timerBtn_flg)
		{
			if (remainingTimerBtn + 4.2f < Time.time)
			{
				timerBtn_flg = false;
			}
		}

	}
}
