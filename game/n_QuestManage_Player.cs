/*
 * Draws and animates the player's quest menu with Unity's immediate-mode GUI, and holds the
 * ten-slot accepted-quest state that the menu shows. Awake and Start cache the quest database, the
 * closed panel positions, the inventory, the language index and the menu sound database, and OnGUI
 * reads those caches on every GUI pass. While menuQuest_copy_flg is set, OnGUI eases both panels
 * toward their open positions and draws one clickable row per non-zero entry of cuQuestAccept. It
 * also draws the details of the clicked slot and a rank and experience summary. A row click sets
 * qR_Select_flg, qR_Select_No and qR_ExComf_flg, and the detail panel reads these later in the
 * same pass and in the frames after it. The slot helpers find a free slot, pack the parallel
 * arrays after a removal, and test whether a slot's stored progress meets its quest's requirement.
 */
using System;
using Boo.Lang;

/// <summary>
/// Quest menu for the player: slides the accepted-quest list in from the left and the detail panel
/// up from the bottom while menuQuest_copy_flg is set, then slides them back out for one second
/// after it clears. The two-element string arrays hold one label per language and are indexed by
/// lang_Set_No_copy.
/// </summary>
[Serializable]
public class n_QuestManage_Player : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Unit suffix added to the required count in list rows. It is used for main quests in slots 1
    /// to 5 and for Battle quests in every slot, one entry per language.
    /// </summary>
    public string[] disp_QuanTai = new string[2];

    /// <summary>
    /// Unit suffix for the required count of side quests that are not Battle quests. In slots 6 to
    /// 10 it is used for every non-Battle quest, main or side.
    /// </summary>
    public string[] dicp_QuanKo = new string[2];

    /// <summary>
    /// Prefix of the required-amount line in the detail panel when the selected quest is a Battle
    /// quest. The number after it comes from the database, not from the player's progress.
    /// </summary>
    public string[] toubatu_Quan = new string[2];

    /// <summary>
    /// Prefix of the same required-amount line for every quest type other than Battle.
    /// </summary>
    public string[] needed_Quan = new string[2];

    /// <summary>
    /// Prefix of the current-amount line in the detail panel. The figure after it is the slot's
    /// stored progress, or the inventory quantity for a non-Battle quest whose item is held.
    /// </summary>
    public string[] current_Quan = new string[2];

    /// <summary>
    /// Prefix of the reward line. The database reward cash for the selected quest follows it.
    /// </summary>
    public string[] reward = new string[2];

    /// <summary>
    /// Prefix of the place line for Gather quests, followed by the quest's place name in the same
    /// language.
    /// </summary>
    public string[] place = new string[2];

    /// <summary>
    /// Prefix of the place line for Battle quests. It reads the same database place field as the
    /// Gather prefix.
    /// </summary>
    public string[] place_Appear = new string[2];

    /// <summary>
    /// Banner text shown in the detail panel when the selected quest's requirement is met, by
    /// either the stored counter or the held quantity.
    /// </summary>
    public string[] disp_ReportReady = new string[2];

    /// <summary>
    /// Heading drawn beside the main-quest state in the status box.
    /// </summary>
    public string[] disp_Main = new string[2];

    /// <summary>
    /// State text shown when quest_RankLv is below 8 and below mainQuestClearRank.
    /// </summary>
    public string[] disp_Fin = new string[2];

    /// <summary>
    /// State text shown when quest_RankLv is below 8 but at or above mainQuestClearRank.
    /// </summary>
    public string[] disp_NotFin = new string[2];

    /// <summary>
    /// A single string, not one per language, that replaces the main-quest state once quest_RankLv
    /// reaches 8.
    /// </summary>
    public string disp_Max;

    /// <summary>
    /// A single string that follows the Exp label in place of the current/max figure once
    /// quest_RankLv reaches 8.
    /// </summary>
    public string disp_MaxValue;

    /// <summary>
    /// Current quest rank, starting at 1. Every open frame OnGUI reads th_subQuestExp at
    /// quest_RankLv - 1, so the value must be at least 1; rank 0 would read index -1 and throw.
    /// </summary>
    public int quest_RankLv = 1;

    /// <summary>
    /// Threshold for the main-quest state, where a rank strictly below it shows disp_Fin. Example:
    /// rank 3 with this set to 4 shows disp_Fin, and rank 4 with this set to 4 shows disp_NotFin.
    /// </summary>
    public int mainQuestClearRank = 1;

    public int mainBoss_DefeatCont;

    public bool vanGuard_flg;

    public bool doomRiot_flg;

    /// <summary>
    /// Sub-quest experience. The status box shows it as the current half of current/max and also
    /// scales it into viewExpBarFigure. OnGUI only reads it and does not compare it with maxExp.
    /// </summary>
    public int subQuestClear_Exp = 0;

    /// <summary>
    /// Experience needed at each quest rank, indexed by quest_RankLv - 1. This keeps quest_RankLv
    /// within 1..8 for the experience bar.
    /// </summary>
    public int[] th_subQuestExp = new int[8];

    /// <summary>
    /// Quest IDs of accepted quests, one per slot. A value of 0 marks an empty slot, and OnGUI
    /// draws a slot only when its ID is above 0. Each ID is also an index into
    /// questDataBase.quest_DataBase.
    /// </summary>
    public int[] cuQuestAccept = new int[10];

    /// <summary>
    /// Current progress per slot, kept parallel to cuQuestAccept. Index i here always belongs to
    /// the quest in cuQuestAccept[i], so both arrays must be shifted together.
    /// </summary>
    public int[] cuQuestProgress = new int[10];

    /// <summary>
    /// OnGUI reads this on every GUI pass. True draws the open menu and restamps
    /// qR_Mneu_RemainingTime. False lets the closing branch run until that stamp is one second old,
    /// and after that OnGUI draws nothing but the skin change.
    /// </summary>
    public bool menuQuest_copy_flg = false;

    public bool questAccept_copy_flg = false;

    /// <summary>
    /// Awake reads n_Quest_DataBase from this object, so it must be assigned before the scene
    /// starts.
    /// </summary>
    public UnityEngine.GameObject questDataBase_Prefab;

    /// <summary>
    /// Cached in Awake. Its quest_DataBase array is indexed by the IDs in cuQuestAccept, so every
    /// non-zero ID stored there must be a valid index into it.
    /// </summary>
    public n_Quest_DataBase questDataBase;

    public n_QuestManage_Player QuestManage_Player_cash;

    public int quest_RankLv_copy;

    /// <summary>
    /// Written back from BeginScrollView on each pass in both branches. The list therefore keeps
    /// its scroll offset across frames and between opening and closing.
    /// </summary>
    public UnityEngine.Vector2 questRequest_scrollPosition = UnityEngine.Vector2.zero;

    /// <summary>
    /// At 0 the content is no taller than the view, so the list has nothing to scroll vertically.
    /// </summary>
    public float qR_scrollPos_Height;

    public float questRequestDisp_BK_x;

    public float questRequestDisp_BK_y;

    public float questRequestDisp_BK_width;

    public float questRequestDisp_BK_height;

    /// <summary>
    /// SmoothDamp sets this every drawn frame, easing toward 16 while open and toward -600 while
    /// closing. Awake overwrites any inspector value with -600, so only the y, width and height are
    /// real layout settings.
    /// </summary>
    public float questRequestDisp_x;

    /// <summary>
    /// Used as set. Only the x of the list moves.
    /// </summary>
    public float questRequestDisp_y;

    public float questRequestDisp_width;

    public float questRequestDisp_height;

    /// <summary>
    /// Coin icon drawn at 60 by 60 pixels in each row, next to the reward cash.
    /// </summary>
    public UnityEngine.Texture2D questReward_moneyTex;

    /// <summary>
    /// Origin of slot 1's row inside the scroll view content, so the row scrolls with the list.
    /// Every row element adds one of the shared qR_ offsets to this pair.
    /// </summary>
    public float questRequest1_x;

    public float questRequest1_y;

    public float questRequest1_width;

    public float questRequest1_height;

    /// <summary>
    /// Row background drawn for the slot whose qR_Select_flg entry is true.
    /// </summary>
    public UnityEngine.Texture2D qR_Bk_ButtonTru;

    /// <summary>
    /// Row background drawn for every other filled slot.
    /// </summary>
    public UnityEngine.Texture2D qR_Bk_ButtonFal;

    /// <summary>
    /// Offset of the row background and of its button from the slot origin. Both use these values,
    /// so the click area starts where the image starts.
    /// </summary>
    public float qR_Bk_dx;

    public float qR_Bk_dy;

    /// <summary>
    /// Size of the row background. The button uses the same height but a width reduced by
    /// qR_Button_Mwdx.
    /// </summary>
    public float qR_Bk_width;

    public float qR_Bk_height;

    /// <summary>
    /// A larger value narrows the clickable part of every row from its right edge and leaves the
    /// drawn background unchanged.
    /// </summary>
    public float qR_Button_Mwdx;

    /// <summary>
    /// Offset of the 100 by 100 quest-type icon from the slot origin.
    /// </summary>
    public float qR_TyIcon_dx;

    public float qR_TyIcon_dy;

    /// <summary>
    /// Offset of the type name for side quests in slots 1 to 5 and for all quests from slot 6 on.
    /// </summary>
    public float qR_TyName_dx;

    public float qR_TyName_dy;

    /// <summary>
    /// Offset of the type name for main quests. Only the blocks for slots 1 to 5 use it.
    /// </summary>
    public float qR_TyName_dx_main;

    public float qR_TyName_dy_main;

    /// <summary>
    /// Offset of the quest name label, drawn in a fixed 250 by 150 rect.
    /// </summary>
    public float qR_Name_dx;

    public float qR_Name_dy;

    /// <summary>
    /// Offset of the required-count label with its unit suffix.
    /// </summary>
    public float qR_Prog_dx;

    public float qR_Prog_dy;

    /// <summary>
    /// Offset of the coin icon from the slot origin.
    /// </summary>
    public float qR_CIcon_dx;

    public float qR_CIcon_dy;

    /// <summary>
    /// Offset of the reward cash figure. Like every other element, it is measured from the slot
    /// origin and not from the coin icon.
    /// </summary>
    public float qR_Cash_dx;

    public float qR_Cash_dy;

    /// <summary>
    /// Slots 2 to 10 each have their own origin field and there is no computed stride, so row
    /// spacing is whatever these fields hold. Slot N uses the questRequestN pair and reads
    /// cuQuestAccept[N - 1].
    /// </summary>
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

    /// <summary>
    /// Applied at the top of each OnGUI pass when assigned. The style names given to the Label and
    /// Button calls are looked up in whichever skin is active then.
    /// </summary>
    public UnityEngine.GUISkin customGUISkin;

    /// <summary>
    /// Background of the detail panel. It is drawn whenever the menu is open or closing, whether or
    /// not a quest is selected.
    /// </summary>
    public UnityEngine.Texture2D qreqDisc_Bk_Tex;

    /// <summary>
    /// The panel's x, width and height are used as set. Only qReqDisc_Bk_y moves, between 94.8 and
    /// below the screen.
    /// </summary>
    public float qReqDisc_Bk_x;

    public float qReqDisc_Bk_y;

    public float qReqDisc_Bk_width;

    public float qReqDisc_Bk_height;

    /// <summary>
    /// At most one flag is true at a time. It marks the highlighted row of the accepted list.
    /// </summary>
    public bool[] qR_Select_flg = new bool[10];

    /// <summary>
    /// -10 means nothing is selected. It is reset to -10 in Awake and is only used as a slot index
    /// once qR_ExComf_flg is set.
    /// </summary>
    public int qR_Select_No = -10;

    /// <summary>
    /// Set by any row click together with qR_Select_No. OnGUI draws the detail content only while
    /// this is true, and each time it does it reads cuQuestAccept[qR_Select_No].
    /// </summary>
    public bool qR_ExComf_flg;

    /// <summary>
    /// The detail rects from here on are in screen coordinates because they are drawn after the
    /// scroll view ends. They do not follow qReqDisc_Bk_y, so while the panel slides in, the text
    /// stays at fixed positions and the background moves under it.
    /// </summary>
    public float qR_Ex_Name_x;

    public float qR_Ex_Name_y;

    public float qR_Ex_Name_width;

    public float qR_Ex_Name_height;

    /// <summary>
    /// Rect for the selected quest's large picture from the database.
    /// </summary>
    public float qR_Ex_BigTex_x;

    public float qR_Ex_BigTex_y;

    public float qR_Ex_BigTex_width;

    public float qR_Ex_BigTex_height;

    /// <summary>
    /// Rect for the required-amount line.
    /// </summary>
    public float qR_Ex_FQuan_x;

    public float qR_Ex_FQuan_y;

    public float qR_Ex_FQuan_width;

    public float qR_Ex_FQuan_height;

    /// <summary>
    /// Rect for the current-amount line.
    /// </summary>
    public float qR_Ex_CurQuan_x;

    public float qR_Ex_CurQuan_y;

    public float qR_Ex_CurQuan_width;

    public float qR_Ex_CurQuan_height;

    /// <summary>
    /// Rect for the reward cash line.
    /// </summary>
    public float qR_Ex_RewCash_x;

    public float qR_Ex_RewCash_y;

    public float qR_Ex_RewCash_width;

    public float qR_Ex_RewCash_height;

    public float qR_Ex_RewItem_x;

    public float qR_Ex_RewItem_y;

    public float qR_Ex_RewItem_width;

    public float qR_Ex_RewItem_height;

    /// <summary>
    /// Rect for the place line, which is drawn only for Gather and Battle quests.
    /// </summary>
    public float qR_Ex_PlaceName_x;

    public float qR_Ex_PlaceName_y;

    public float qR_Ex_PlaceName_width;

    public float qR_Ex_PlaceName_height;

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

    private UnityEngine.Animation _animation;

    public UnityEngine.AnimationClip anime_Bow;

    public UnityEngine.AnimationClip anime_Greeting;

    /// <summary>
    /// SmoothDamp velocity for the list's x; only the x component is used. It carries over between
    /// frames and between the open and close branches, so a reversal mid-slide starts from the
    /// current speed.
    /// </summary>
    public UnityEngine.Vector3 verocity_qRDisp = UnityEngine.Vector3.zero;

    /// <summary>
    /// SmoothDamp velocity for the detail panel's y; only the y component is used. Like the list's
    /// velocity, it carries over between opening and closing.
    /// </summary>
    public UnityEngine.Vector3 verocity_qR_Ex = UnityEngine.Vector3.zero;

    /// <summary>
    /// Time.time of the last frame the menu was drawn open. The closing slide runs until one second
    /// after this value.
    /// </summary>
    public float qR_Mneu_RemainingTime;

    public float qR_Close_x;

    public float qR_Close_y;

    public float qR_Close_width;

    public float qR_Close_height;

    public UnityEngine.GUIStyle closeButton_Style;

    public UnityEngine.GameObject player_Manage_cash;

    public n_QuestManage_Player questManage_Player_cash;

    /// <summary>
    /// Filled in Start from this GameObject. The detail panel reads it only for quests that are not
    /// Battle quests.
    /// </summary>
    public n_Inventory inventory_cash;

    public UnityEngine.GUIStyle qR_CofCanc_Style;

    /// <summary>
    /// Rect for the report-ready banner text. The box behind the text uses the qR_ClearDispBK rect.
    /// </summary>
    public float qR_ClearDisp_x;

    public float qR_ClearDisp_y;

    public float qR_ClearDisp_width;

    public float qR_ClearDisp_height;

    public float qR_ClearDispBK_x;

    public float qR_ClearDispBK_y;

    public float qR_ClearDispBK_width;

    public float qR_ClearDispBK_height;

    // Rank,Exp, etc...
    public UnityEngine.Vector3 verocity_qS_Gr_x = UnityEngine.Vector3.zero;

    /// <summary>
    /// Screen position of the status group. OnGUI does not animate it, so the status box appears in
    /// place while the list and detail panel slide, and only the open branch draws it.
    /// </summary>
    public float qS_Gr_x;

    public float qS_Gr_y;

    public float qS_Gr_width;

    public float qS_Gr_height;

    public float qS_BK_x;

    public float qS_BK_y;

    public float qS_BK_width;

    public float qS_BK_height;

    public float qS_Title_x;

    public float qS_Title_y;

    public float qS_Title_width;

    public float qS_Title_height;

    public float qS_Rank_x;

    public float qS_Rank_y;

    public float qS_Rank_width;

    public float qS_Rank_height;

    public float qS_RankFig_x;

    public float qS_RankFig_y;

    public float qS_RankFig_width;

    public float qS_RankFig_height;

    public float qS_MainClear_x;

    public float qS_MainClear_y;

    public float qS_MainClear_width;

    public float qS_MainClear_height;

    public float qS_MainClear_OnOff_x;

    public float qS_MainClear_OnOff_y;

    public float qS_MainClear_OnOff_width;

    public float qS_MainClear_OnOff_height;

    public float qS_Exp_x;

    public float qS_Exp_y;

    public float qS_Exp_width;

    public float qS_Exp_height;

    public float qS_ExpBarBK_x;

    public float qS_ExpBarBK_y;

    public float qS_ExpBarBK_width;

    public float qS_ExpBarBK_height;

    public float qS_ExpBar_x;

    public float qS_ExpBar_y;

    public float qS_ExpBar_width;

    public float qS_ExpBar_height;

    /// <summary>
    /// Scales a percentage into pixels. Example: 100 percent gives 100 * 2.8 = 280.
    /// </summary>
    public float barMultiply = 2.8f;

    /// <summary>
    /// Width of the Exp figure label in both rank branches.
    /// </summary>
    public int questText = 100;

    public UnityEngine.Texture2D qS_ExpBarBK_Texture;

    public UnityEngine.Texture2D qS_ExpBar_Texture;

    public float quest_ExpWidth_Const;

    /// <summary>
    /// Position and height of the Exp figure label, relative to the status group.
    /// </summary>
    public float questExpFigure_x;

    public float questExpFigure_y;

    public float questExpFigure_width;

    public float questExpFigure_height;

    /// <summary>
    /// Cash_SE_AudioSystem fills this during Start. Row clicks play the select sound through it
    /// with PlayOneShot, so quick repeated clicks overlap instead of cutting each other off.
    /// </summary>
    public UnityEngine.AudioSource pSE_AudioSource_cash;

    /// <summary>
    /// Holds the menuSelect clip the row buttons play.
    /// </summary>
    public n_pMenu_SE_DB pMenu_SE_DB_cash;

    //++++++++++++++++++++++++
    // 言語設定情報　キャッシュ用
    //++++++++++++++++++++++++
    private int lang_Set_No_copy;

    /// <summary>
    /// Updates the cached language index. The next OnGUI pass then picks the matching element of
    /// every two-language label array.
    /// </summary>
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        // No range check is made. The value indexes the two-element label arrays directly, so with
        // those arrays sized as declared only 0 and 1 are valid.
        lang_Set_No_copy = lang_Set_No;
    }

    /// <summary>
    /// Called from Start. It writes the same field as Language_Set_No_Change, so a later call to
    /// that method replaces this value.
    /// </summary>
    public virtual void Init_Lang_Set()
    {
        // Reads the language index from the object tagged "Player_Manage". That object must exist
        // with an n_Language_Controll component when Start runs.
        lang_Set_No_copy
            =
            (
            (n_Language_Controll)
            UnityEngine.GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(
                typeof(n_Language_Controll))
            ).lang_Set_No;
    }


    /// <summary>
    /// Called from Start after Init_Lang_Set. The row buttons in OnGUI need both fields it fills.
    /// </summary>
    public virtual void Cash_SE_AudioSystem()
    {
        // The sound-effect source is found by the "SE_AudioSystem" tag. Its n_SE_AudioSystem
        // component holds the object with the menu sound database.
        pSE_AudioSource_cash = (UnityEngine.AudioSource)
        UnityEngine.GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(
            typeof(UnityEngine.AudioSource));

        // Each link in this chain must exist. The audio source's object must carry
        // n_SE_AudioSystem, and that component's pMenu_SE object must carry n_pMenu_SE_DB; a
        // missing link throws here during Start.
        pMenu_SE_DB_cash = (n_pMenu_SE_DB)
        ((n_SE_AudioSystem)
                pSE_AudioSource_cash.GetComponent(
            typeof(n_SE_AudioSystem)))
        // pMenu_SE_DBに登録されたSEを引っ張る感じ
            .pMenu_SE.GetComponent(
            typeof(n_pMenu_SE_DB));
    }

    /// <summary>
    /// Returns the index of the first empty slot (ID 0), or -100 when every slot is taken. Callers
    /// must test for the negative value before indexing.
    /// </summary>
    public virtual int SearchVoid_cuQASlot()
    {
        int int_i = 0;

        // Scans from the front, so the lowest empty index wins. Example: IDs 4, 7, 0, 9 return 2
        // even though later slots are filled.
        for (int_i = 0; int_i < cuQuestAccept.Length; int_i++)
        {
            if (cuQuestAccept[int_i] == 0)
            {
                return int_i;
            }
        }

        // Reached only when no slot holds 0, so ten non-zero IDs give -100.
        return -100;
    }

    /// <summary>
    /// Clears every row highlight. qR_Select_No and qR_ExComf_flg are left unchanged.
    /// </summary>
    public virtual void Canssl_QR_Select_flg()
    {
        int int_i = 0;

        for (int_i = 0; int_i < qR_Select_flg.Length; int_i++)
        {
            qR_Select_flg[int_i] = false;
        }
    }


    /// <summary>
    /// Places both panels at their closed positions, so the first opening slides in from offscreen
    /// rather than popping in.
    /// </summary>
    public virtual void Awake()
    {
        // The prefab must carry an n_Quest_DataBase component. Every quest lookup in OnGUI goes
        // through this cached reference.
        questDataBase = (n_Quest_DataBase)
            questDataBase_Prefab.GetComponent(
                typeof(n_Quest_DataBase));

        int int_i = 0;

        // Same effect as Canssl_QR_Select_flg, written inline.
        for (int_i = 0; int_i < qR_Select_flg.Length; int_i++)
        {
            qR_Select_flg[int_i] = false;
        }

        qR_Select_No = -10;

        _animation = (UnityEngine.Animation)
            GetComponent(
                typeof(UnityEngine.Animation));

        // -600 and Screen.height + 80 are the same targets the closing slide uses in OnGUI. Keep
        // the two places in step.
        questRequestDisp_x = -600;
        // Uses the screen height at Awake. The closing branch reads Screen.height again every
        // frame, so a resize after load moves the closing target but not this starting value.
        qReqDisc_Bk_y = UnityEngine.Screen.height + 80;
    }

    /// <summary>
    /// Order matters here. The inventory and the language and sound caches are filled here, and
    /// OnGUI reads all three once the menu opens.
    /// </summary>
    public virtual void Start()
    {
        // The inventory must be on the same GameObject as this component.
        inventory_cash = (n_Inventory)
            GetComponent(
                typeof(n_Inventory));

        // Must run before the first open OnGUI pass, since every label picks its text through
        // lang_Set_No_copy.
        Init_Lang_Set();

        // Fills the two sound caches the row buttons use.
        Cash_SE_AudioSystem();
    }

    /// <summary>
    /// True once the required count in the quest database has been reached, so equal counts count
    /// as done. Example: questProgress 5 with 5 current gives true, while 5 with 4 gives false.
    /// </summary>
    public virtual bool Judge_InformQuest(int questID, int cuQuestYouso)
    {
        // The two arguments are independent. Nothing checks that cuQuestAccept[cuQuestYouso]
        // equals questID, so the caller must pass a matching pair. Only the stored per-slot
        // counter is compared, never the inventory quantity that the detail panel may show.
        return !(
            questDataBase.quest_DataBase[questID].questProgress
            >
            cuQuestProgress[cuQuestYouso]);
    }

    /// <summary>
    /// Closes the gap left at cuQA_Emp_youso by moving every later slot one place toward the front,
    /// then zeroes the last slot so it reads as empty. Example with length 8 and a gap at 2: slots
    /// 3..7 move to 2..6, and on the last pass (int_i = 4 = 8 - 2 - 2) slot 7 is cleared. With the
    /// gap at the last index the loop runs zero times, so nothing moves and nothing is cleared.
    /// Progress values move with their IDs to keep both arrays aligned.
    /// </summary>
    public virtual void CuQA_Move_to_Empty(int cuQA_Emp_youso)
    {
        // The loop runs Length - gap - 1 passes. Example with ten slots and a gap at 0: nine
        // passes with int_i 0 to 8, slots 1 to 9 move to 0 to 8, and the last pass clears slot 9.
        // The gap index must lie between 0 and Length - 1.
        for (int int_i = 0; int_i < (cuQuestAccept.Length
            - cuQA_Emp_youso
            - 1); int_i++)
        {
            // Last pass: after copying the final entry forward, blank its old position.
            if (int_i == (cuQuestAccept.Length
                - cuQA_Emp_youso
                - 2))
            {
                // Copies the final position forward before it is blanked just below.
                cuQuestAccept[int_i + cuQA_Emp_youso] =
                    cuQuestAccept[int_i + cuQA_Emp_youso + 1];

                cuQuestProgress[int_i + cuQA_Emp_youso] =
                    cuQuestProgress[int_i + cuQA_Emp_youso + 1];

                // Zero makes this slot fail OnGUI's greater-than-zero test, which hides its row.
                // It is also the value SearchVoid_cuQASlot looks for.
                cuQuestAccept[int_i + cuQA_Emp_youso + 1] = 0;
                cuQuestProgress[int_i + cuQA_Emp_youso + 1] = 0;
            }
            else
            {
                // This step only copies; the source slot is overwritten on the next pass or
                // blanked on the last one. qR_Select_No and qR_Select_flg are not adjusted, so
                // after a shift the selected index refers to the quest that moved into it.
                cuQuestAccept[int_i + cuQA_Emp_youso] =
                    cuQuestAccept[int_i + cuQA_Emp_youso + 1];

                cuQuestProgress[int_i + cuQA_Emp_youso] =
                    cuQuestProgress[int_i + cuQA_Emp_youso + 1];
            }
        }
    }


    public virtual void OnGUI()
    {
        // An unassigned skin field tests false through Unity's object-to-bool conversion, which
        // leaves the current skin in place.
        if (customGUISkin)
        {
            // The skin applies to every GUI call that follows in this pass.
            UnityEngine.GUI.skin = customGUISkin;
        }


        // Positions are captured before SmoothDamp overwrites them. Each frame eases from the
        // previous frame's value.
        float float_a = questRequestDisp_x;
        // Both values are read before either branch runs. The open and close branches therefore
        // ease from the same starting points.
        float float_b = qReqDisc_Bk_y;
        // Reused in the detail panel to hold the inventory index found for the selected quest's
        // item.
        int int_i;
        // Stays 0 unless the selected quest's item is found in the inventory.
        int int_Search_SameID = 0;



        // True eases both panels toward their open positions and draws all contents. False falls
        // through to the timed closing branch at the end of this method.
        if (menuQuest_copy_flg)
        {
            //メニューを開く時

            questRequestDisp_x
                = UnityEngine.Mathf.SmoothDamp(float_a,
                                               16,
                                               ref verocity_qRDisp.x,
                                               0.1f,
                                               1300);


            // The detail panel rises to y = 94.8, with a higher speed cap because it travels the
            // screen height.
            qReqDisc_Bk_y
                = UnityEngine.Mathf.SmoothDamp(float_b,
                                               94.8f,
                                               ref verocity_qR_Ex.y,
                                               0.1f,
                                               1800);

            // The empty box is the list's frame. It is drawn at the same animated rect as the
            // scroll view, so the two move together.
            UnityEngine.GUI.Box(
                new UnityEngine.Rect(questRequestDisp_x, questRequestDisp_y,
                                     questRequestDisp_width, questRequestDisp_height),
                "");

            // The content rect is taller than the view by qR_scrollPos_Height. That extra height
            // is what makes the list scrollable.
            questRequest_scrollPosition = UnityEngine.GUI.BeginScrollView(
                new UnityEngine.Rect(questRequestDisp_x,
                                     questRequestDisp_y, questRequestDisp_width,
                                     questRequestDisp_height),
                questRequest_scrollPosition,
                new UnityEngine.Rect(0, 0,
                                     questRequestDisp_width - 100,
                                     questRequestDisp_height + qR_scrollPos_Height));



            // Each slot block below repeats the same layout at its own questRequestN position.
            // Change all of them together.
            if (cuQuestAccept[0] > 0)
            {
                // Slot 1 block, drawing the row background, click area, type icon and name,
                // required count, quest name, coin icon and reward, each offset from
                // questRequest1.
                if (!qR_Select_flg[0])
                {
                    // The flag is read before the click is handled below. A click therefore shows
                    // its highlight from the next GUI pass on.
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest1_x + qR_Bk_dx,
                                             questRequest1_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest1_x + qR_Bk_dx,
                                             questRequest1_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                // The hit area is narrower than the background by qR_Button_Mwdx, leaving the
                // right edge of the row unclickable.
                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest1_x + qR_Bk_dx,
                    questRequest1_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    // The select sound plays only when the row was not already chosen. Clicking
                    // the current row again stays silent.
                    if (!qR_Select_flg[0])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
                    }

                    // Exactly one row flag is set. qR_Select_No and qR_ExComf_flg then open the
                    // detail panel for this slot.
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


                // The icon is drawn at a fixed 100 by 100 and looked up by the slot's ID, so the
                // ID must be a valid database index.
                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest1_x + qR_TyIcon_dx,
                    questRequest1_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[0]].questTypeIcon);



                // Main quests use their own type-name offsets and always get the disp_QuanTai
                // suffix. Side quests choose their suffix by quest type.
                if (questDataBase.quest_DataBase[cuQuestAccept[0]].quest_MS_Type
                    == QUEST_MS_TYPE.mainQ)
                {
                    // Main quests place the type name with the _main offsets.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest1_x + qR_TyName_dx_main,
                        questRequest1_y + qR_TyName_dy_main,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[0]].questTypeName[lang_Set_No_copy],
                        "QuestType");


                    // The figure is the database questProgress, which is the amount required,
                    // followed by the main-quest suffix whatever the quest type.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest1_x + qR_Prog_dx,
                        questRequest1_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[0]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }
                else
                {
                    // Side quests use the ordinary type-name offsets.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest1_x + qR_TyName_dx,
                        questRequest1_y + qR_TyName_dy,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[0]].questTypeName[lang_Set_No_copy],
                        "QuestType");

                    // Battle quests count with disp_QuanTai and every other type with dicp_QuanKo.
                    // The number shown is the required amount, not current progress.
                    if (questDataBase.quest_DataBase[cuQuestAccept[0]].questType
                        == QUEST_TYPE.Battle)
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest1_x + qR_Prog_dx,
                            questRequest1_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[0]].questProgress.ToString()
                            + disp_QuanTai[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest1_x + qR_Prog_dx,
                            questRequest1_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[0]].questProgress.ToString()
                            + dicp_QuanKo[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                }


                // Quest name in the current language. The 250 by 150 size is fixed, and only its
                // position comes from offsets.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest1_x + qR_Name_dx,
                    questRequest1_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[0]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                // Coin icon, 60 by 60, beside the reward figure.
                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest1_x + qR_CIcon_dx,
                    questRequest1_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                // Reward cash straight from the database, printed with ToString and no unit.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest1_x + qR_Cash_dx,
                    questRequest1_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[0]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 2 repeats slot 1's block with origin questRequest2, flag index 1 and
            // qR_Select_No 1.
            if (cuQuestAccept[1] > 0)
            {
                if (!qR_Select_flg[1])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest2_x + qR_Bk_dx,
                                             questRequest2_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest2_x + qR_Bk_dx,
                                             questRequest2_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest2_x + qR_Bk_dx,
                    questRequest2_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    // Silent when slot 2 is already the selected row.
                    if (!qR_Select_flg[1])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // Index 1 here makes the detail panel read cuQuestAccept[1].
                    qR_Select_No = 1;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest2_x + qR_TyIcon_dx,
                    questRequest2_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[1]].questTypeIcon);



                if (questDataBase.quest_DataBase[cuQuestAccept[1]].quest_MS_Type
                    == QUEST_MS_TYPE.mainQ)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest2_x + qR_TyName_dx_main,
                        questRequest2_y + qR_TyName_dy_main,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[1]].questTypeName[lang_Set_No_copy],
                        "QuestType");


                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest2_x + qR_Prog_dx,
                        questRequest2_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[1]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest2_x + qR_TyName_dx,
                        questRequest2_y + qR_TyName_dy,
                        100, 100),
                        questDataBase.quest_DataBase[cuQuestAccept[1]].questTypeName[lang_Set_No_copy],
                        "QuestType");

                    if (questDataBase.quest_DataBase[cuQuestAccept[1]].questType
                        == QUEST_TYPE.Battle)
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest2_x + qR_Prog_dx,
                            questRequest2_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[1]].questProgress.ToString()
                            + disp_QuanTai[lang_Set_No_copy],
                            "TextStyle_Money");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest2_x + qR_Prog_dx,
                            questRequest2_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[1]].questProgress.ToString()
                            + dicp_QuanKo[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                }


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest2_x + qR_Name_dx,
                    questRequest2_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[1]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest2_x + qR_CIcon_dx,
                    questRequest2_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest2_x + qR_Cash_dx,
                    questRequest2_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[1]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 3, with origin questRequest3 and flag and index 2.
            if (cuQuestAccept[2] > 0)
            {
                if (!qR_Select_flg[2])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest3_x + qR_Bk_dx,
                                             questRequest3_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest3_x + qR_Bk_dx,
                                             questRequest3_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest3_x + qR_Bk_dx,
                    questRequest3_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[2])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[2].
                    qR_Select_No = 2;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest3_x + qR_TyIcon_dx,
                    questRequest3_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[2]].questTypeIcon);



                if (questDataBase.quest_DataBase[cuQuestAccept[2]].quest_MS_Type
                    == QUEST_MS_TYPE.mainQ)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest3_x + qR_TyName_dx_main,
                        questRequest3_y + qR_TyName_dy_main,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[2]].questTypeName[lang_Set_No_copy],
                        "QuestType");


                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest3_x + qR_Prog_dx,
                        questRequest3_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[2]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest3_x + qR_TyName_dx,
                        questRequest3_y + qR_TyName_dy,
                        100, 100),
                        questDataBase.quest_DataBase[cuQuestAccept[2]].questTypeName[lang_Set_No_copy],
                        "QuestType");

                    if (questDataBase.quest_DataBase[cuQuestAccept[2]].questType
                        == QUEST_TYPE.Battle)
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest3_x + qR_Prog_dx,
                            questRequest3_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[2]].questProgress.ToString()
                            + disp_QuanTai[lang_Set_No_copy],
                            "TextStyle_Money");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest3_x + qR_Prog_dx,
                            questRequest3_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[2]].questProgress.ToString()
                            + dicp_QuanKo[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                }


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest3_x + qR_Name_dx,
                    questRequest3_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[2]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest3_x + qR_CIcon_dx,
                    questRequest3_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest3_x + qR_Cash_dx,
                    questRequest3_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[2]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 4, with origin questRequest4 and flag and index 3.
            if (cuQuestAccept[3] > 0)
            {
                if (!qR_Select_flg[3])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest4_x + qR_Bk_dx,
                                             questRequest4_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest4_x + qR_Bk_dx,
                                             questRequest4_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest4_x + qR_Bk_dx,
                    questRequest4_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[3])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[3].
                    qR_Select_No = 3;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest4_x + qR_TyIcon_dx,
                    questRequest4_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[3]].questTypeIcon);



                if (questDataBase.quest_DataBase[cuQuestAccept[3]].quest_MS_Type
                    == QUEST_MS_TYPE.mainQ)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest4_x + qR_TyName_dx_main,
                        questRequest4_y + qR_TyName_dy_main,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[3]].questTypeName[lang_Set_No_copy],
                        "QuestType");


                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest4_x + qR_Prog_dx,
                        questRequest4_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[3]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest4_x + qR_TyName_dx,
                        questRequest4_y + qR_TyName_dy,
                        100, 100),
                        questDataBase.quest_DataBase[cuQuestAccept[3]].questTypeName[lang_Set_No_copy],
                        "QuestType");

                    if (questDataBase.quest_DataBase[cuQuestAccept[3]].questType
                        == QUEST_TYPE.Battle)
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest4_x + qR_Prog_dx,
                            questRequest4_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[3]].questProgress.ToString()
                            + disp_QuanTai[lang_Set_No_copy],
                            "TextStyle_Money");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest4_x + qR_Prog_dx,
                            questRequest4_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[3]].questProgress.ToString()
                            + dicp_QuanKo[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                }


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest4_x + qR_Name_dx,
                    questRequest4_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[3]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest4_x + qR_CIcon_dx,
                    questRequest4_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest4_x + qR_Cash_dx,
                    questRequest4_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[3]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 5, with origin questRequest5 and flag and index 4. This is the last block with
            // the main-quest branch.
            if (cuQuestAccept[4] > 0)
            {
                if (!qR_Select_flg[4])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest5_x + qR_Bk_dx,
                                             questRequest5_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest5_x + qR_Bk_dx,
                                             questRequest5_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest5_x + qR_Bk_dx,
                    questRequest5_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[4])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[4].
                    qR_Select_No = 4;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest5_x + qR_TyIcon_dx,
                    questRequest5_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[4]].questTypeIcon);



                if (questDataBase.quest_DataBase[cuQuestAccept[4]].quest_MS_Type
                    == QUEST_MS_TYPE.mainQ)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest5_x + qR_TyName_dx_main,
                        questRequest5_y + qR_TyName_dy_main,
                        100, 100),
                        questDataBase.quest_DataBase[
                            cuQuestAccept[4]].questTypeName[lang_Set_No_copy],
                        "QuestType");


                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest5_x + qR_Prog_dx,
                        questRequest5_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[4]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest5_x + qR_TyName_dx,
                        questRequest5_y + qR_TyName_dy,
                        100, 100),
                        questDataBase.quest_DataBase[cuQuestAccept[4]].questTypeName[lang_Set_No_copy],
                        "QuestType");

                    if (questDataBase.quest_DataBase[cuQuestAccept[4]].questType
                        == QUEST_TYPE.Battle)
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest5_x + qR_Prog_dx,
                            questRequest5_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[4]].questProgress.ToString()
                            + disp_QuanTai[lang_Set_No_copy],
                            "TextStyle_Money");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            questRequest5_x + qR_Prog_dx,
                            questRequest5_y + qR_Prog_dy,
                            250, 150),
                            questDataBase.quest_DataBase[cuQuestAccept[4]].questProgress.ToString()
                            + dicp_QuanKo[lang_Set_No_copy]
                            ,
                            "TextStyle_Money");
                    }
                }


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest5_x + qR_Name_dx,
                    questRequest5_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[4]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest5_x + qR_CIcon_dx,
                    questRequest5_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest5_x + qR_Cash_dx,
                    questRequest5_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[4]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 6, with origin questRequest6 and flag and index 5.
            if (cuQuestAccept[5] > 0)
            {
                if (!qR_Select_flg[5])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest6_x + qR_Bk_dx,
                                             questRequest6_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest6_x + qR_Bk_dx,
                                             questRequest6_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_Bk_dx,
                    questRequest6_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[5])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[5].
                    qR_Select_No = 5;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_TyIcon_dx,
                    questRequest6_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[5]].questTypeIcon);

                // From this slot onward the main-quest branch is absent. Type names always use the
                // side-quest offsets here.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_TyName_dx,
                    questRequest6_y + qR_TyName_dy,
                    100, 100),
                    questDataBase.quest_DataBase[cuQuestAccept[5]].questTypeName[lang_Set_No_copy],
                    "QuestType");

                // In slots 6 to 10 the quest name is drawn before the required count rather than
                // after it.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_Name_dx,
                    questRequest6_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[5]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                // Here the suffix depends only on questType. A main quest in this slot gets
                // disp_QuanTai only if it is a Battle quest, and dicp_QuanKo otherwise.
                if (questDataBase.quest_DataBase[cuQuestAccept[5]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest6_x + qR_Prog_dx,
                        questRequest6_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[5]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest6_x + qR_Prog_dx,
                        questRequest6_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[5]].questProgress.ToString()
                        + dicp_QuanKo[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_CIcon_dx,
                    questRequest6_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest6_x + qR_Cash_dx,
                    questRequest6_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[5]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 7, with origin questRequest7 and flag and index 6, laid out like slot 6.
            if (cuQuestAccept[6] > 0)
            {
                if (!qR_Select_flg[6])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest7_x + qR_Bk_dx,
                                             questRequest7_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest7_x + qR_Bk_dx,
                                             questRequest7_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_Bk_dx,
                    questRequest7_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[6])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[6].
                    qR_Select_No = 6;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_TyIcon_dx,
                    questRequest7_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[6]].questTypeIcon);

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_TyName_dx,
                    questRequest7_y + qR_TyName_dy,
                    100, 100),
                    questDataBase.quest_DataBase[cuQuestAccept[6]].questTypeName[lang_Set_No_copy],
                    "QuestType");

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_Name_dx,
                    questRequest7_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[6]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                if (questDataBase.quest_DataBase[cuQuestAccept[6]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest7_x + qR_Prog_dx,
                        questRequest7_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[6]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest7_x + qR_Prog_dx,
                        questRequest7_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[6]].questProgress.ToString()
                        + dicp_QuanKo[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_CIcon_dx,
                    questRequest7_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest7_x + qR_Cash_dx,
                    questRequest7_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[6]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 8, with origin questRequest8 and flag and index 7.
            if (cuQuestAccept[7] > 0)
            {
                if (!qR_Select_flg[7])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest8_x + qR_Bk_dx,
                                             questRequest8_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest8_x + qR_Bk_dx,
                                             questRequest8_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_Bk_dx,
                    questRequest8_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[7])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[7].
                    qR_Select_No = 7;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_TyIcon_dx,
                    questRequest8_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[7]].questTypeIcon);

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_TyName_dx,
                    questRequest8_y + qR_TyName_dy,
                    100, 100),
                    questDataBase.quest_DataBase[cuQuestAccept[7]].questTypeName[lang_Set_No_copy],
                    "QuestType");

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_Name_dx,
                    questRequest8_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[7]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                if (questDataBase.quest_DataBase[cuQuestAccept[7]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest8_x + qR_Prog_dx,
                        questRequest8_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[7]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest8_x + qR_Prog_dx,
                        questRequest8_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[7]].questProgress.ToString()
                        + dicp_QuanKo[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_CIcon_dx,
                    questRequest8_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest8_x + qR_Cash_dx,
                    questRequest8_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[7]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 9, with origin questRequest9 and flag and index 8.
            if (cuQuestAccept[8] > 0)
            {
                if (!qR_Select_flg[8])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest9_x + qR_Bk_dx,
                                             questRequest9_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest9_x + qR_Bk_dx,
                                             questRequest9_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_Bk_dx,
                    questRequest9_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[8])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[8].
                    qR_Select_No = 8;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_TyIcon_dx,
                    questRequest9_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[8]].questTypeIcon);

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_TyName_dx,
                    questRequest9_y + qR_TyName_dy,
                    100, 100),
                    questDataBase.quest_DataBase[cuQuestAccept[8]].questTypeName[lang_Set_No_copy],
                    "QuestType");

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_Name_dx,
                    questRequest9_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[8]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                if (questDataBase.quest_DataBase[cuQuestAccept[8]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest9_x + qR_Prog_dx,
                        questRequest9_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[8]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest9_x + qR_Prog_dx,
                        questRequest9_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[8]].questProgress.ToString()
                        + dicp_QuanKo[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_CIcon_dx,
                    questRequest9_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest9_x + qR_Cash_dx,
                    questRequest9_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[8]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Slot 10, the last of the ten, with origin questRequest10 and flag and index 9.
            if (cuQuestAccept[9] > 0)
            {
                if (!qR_Select_flg[9])
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest10_x + qR_Bk_dx,
                                             questRequest10_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonFal);
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(
                        new UnityEngine.Rect(questRequest10_x + qR_Bk_dx,
                                             questRequest10_y + qR_Bk_dy,
                                             qR_Bk_width, qR_Bk_height),
                        qR_Bk_ButtonTru);
                }


                if (UnityEngine.GUI.Button(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_Bk_dx,
                    questRequest10_y + qR_Bk_dy,
                    qR_Bk_width - qR_Button_Mwdx,
                    qR_Bk_height),
                    "",
                    "QuestRequest_Button"))
                {
                    if (!qR_Select_flg[9])
                    {
                        pSE_AudioSource_cash.PlayOneShot(
                            pMenu_SE_DB_cash.menuSelect);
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

                    // The detail panel now reads cuQuestAccept[9].
                    qR_Select_No = 9;

                    qR_ExComf_flg = true;
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_TyIcon_dx,
                    questRequest10_y + qR_TyIcon_dy,
                    100, 100),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[9]].questTypeIcon);

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_TyName_dx,
                    questRequest10_y + qR_TyName_dy,
                    100, 100),
                    questDataBase.quest_DataBase[cuQuestAccept[9]].questTypeName[lang_Set_No_copy],
                    "QuestType");

                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_Name_dx,
                    questRequest10_y + qR_Name_dy,
                    250, 150),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[9]].questName[lang_Set_No_copy],
                    "QuestRequest_Menu");

                if (questDataBase.quest_DataBase[cuQuestAccept[9]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest10_x + qR_Prog_dx,
                        questRequest10_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[9]].questProgress.ToString()
                        + disp_QuanTai[lang_Set_No_copy],
                        "TextStyle_Money");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        questRequest10_x + qR_Prog_dx,
                        questRequest10_y + qR_Prog_dy,
                        250, 150),
                        questDataBase.quest_DataBase[cuQuestAccept[9]].questProgress.ToString()
                        + dicp_QuanKo[lang_Set_No_copy]
                        ,
                        "TextStyle_Money");
                }


                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_CIcon_dx,
                    questRequest10_y + qR_CIcon_dy
                    ,
                    60, 60),
                    questReward_moneyTex);


                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questRequest10_x + qR_Cash_dx,
                    questRequest10_y + qR_Cash_dy,
                    250, 150),
                    questDataBase.quest_DataBase[cuQuestAccept[9]].questRewardCash.ToString()
                    ,
                    "TextStyle_Money");
            }

            // Closes the scroll view begun above. Everything after this point is drawn in screen
            // coordinates again.
            UnityEngine.GUI.EndScrollView();

            // Detail background at the animated y. It is drawn before the content, so the labels
            // appear on top of it.
            UnityEngine.GUI.DrawTexture(
                new UnityEngine.Rect(qReqDisc_Bk_x, qReqDisc_Bk_y,
                                     qReqDisc_Bk_width, qReqDisc_Bk_height),
                qreqDisc_Bk_Tex);

            // The detail panel shows the quest in slot qR_Select_No.
            if (qR_ExComf_flg)
            {
                // Reads the slot chosen by the last click. If that slot has since been emptied to
                // 0, these lookups go to database entry 0.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    qR_Ex_Name_x,
                    qR_Ex_Name_y,
                    qR_Ex_Name_width,
                    qR_Ex_Name_height),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[qR_Select_No]].questName[lang_Set_No_copy],
                    "QR_Ex_Name");



                // Large picture from the database for the selected quest.
                UnityEngine.GUI.DrawTexture(
                    new UnityEngine.Rect(
                    qR_Ex_BigTex_x,
                    qR_Ex_BigTex_y,
                    qR_Ex_BigTex_width,
                    qR_Ex_BigTex_height),
                    questDataBase.quest_DataBase[
                        cuQuestAccept[qR_Select_No]].questTexture);



                // The label prefix depends on type: toubatu_Quan for Battle and needed_Quan
                // otherwise. The figure is the required amount from the database.
                if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questType
                    == QUEST_TYPE.Battle)
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_Ex_FQuan_x,
                        qR_Ex_FQuan_y,
                        qR_Ex_FQuan_width,
                        qR_Ex_FQuan_height),
                        toubatu_Quan[lang_Set_No_copy]
                        +
                        questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questProgress.ToString(),
                        "Quest_Explain");
                }
                else
                {
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_Ex_FQuan_x,
                        qR_Ex_FQuan_y,
                        qR_Ex_FQuan_width,
                        qR_Ex_FQuan_height),
                        needed_Quan[lang_Set_No_copy]
                        +
                        questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questProgress.ToString(),
                        "Quest_Explain");
                }


                if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questType
                    == QUEST_TYPE.Battle)
                {
                    // Battle progress comes from the stored per-slot counter.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_Ex_CurQuan_x,
                        qR_Ex_CurQuan_y,
                        qR_Ex_CurQuan_width,
                        qR_Ex_CurQuan_height),
                        current_Quan[lang_Set_No_copy] +
                        cuQuestProgress[qR_Select_No].ToString(),
                        "Quest_Explain");
                }
                else
                {
                    // For non-battle quests the current count is read from the inventory. When the
                    // item is absent, the stored counter is shown instead.
                    int_i = 0;

                    // The code treats a non-negative result as the inventory index of the quest's
                    // item and anything below 0 as not held.
                    int_i = inventory_cash.Search_SameItem(
                        questDataBase.quest_DataBase[
                            cuQuestAccept[qR_Select_No]].quest_ItemID);

                    if (int_i >= 0)
                    {
                        // int_Search_SameID stays 0 unless the item is found. The report-ready
                        // check further down therefore applies only to held items.
                        int_Search_SameID = -10;

                        // Quantity at that inventory index. It is shown as the current amount in
                        // place of cuQuestProgress.
                        int_Search_SameID = inventory_cash.Search_SameItem_Quantity(int_i);


                        // The int is joined to the prefix by string concatenation.
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            qR_Ex_CurQuan_x,
                            qR_Ex_CurQuan_y,
                            qR_Ex_CurQuan_width,
                            qR_Ex_CurQuan_height),
                            current_Quan[lang_Set_No_copy] +
                            int_Search_SameID,
                            "Quest_Explain");
                    }
                    else
                    {
                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            qR_Ex_CurQuan_x,
                            qR_Ex_CurQuan_y,
                            qR_Ex_CurQuan_width,
                            qR_Ex_CurQuan_height),
                            current_Quan[lang_Set_No_copy] +
                            cuQuestProgress[qR_Select_No].ToString(),
                            "Quest_Explain");
                    }
                }



                // Reward line, drawn for every quest type.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    qR_Ex_RewCash_x,
                    qR_Ex_RewCash_y,
                    qR_Ex_RewCash_width,
                    qR_Ex_RewCash_height),
                    reward[lang_Set_No_copy] +
                    questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questRewardCash.ToString(),
                    "Quest_Explain");

                // Only Gather and Battle quests show a place line, with different prefixes. Other
                // types show none.
                if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questType
                    == QUEST_TYPE.Gather)
                {
                    // Gather quests show the place prefix plus the database place name in the same
                    // language.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_Ex_PlaceName_x,
                        qR_Ex_PlaceName_y,
                        qR_Ex_PlaceName_width,
                        qR_Ex_PlaceName_height),
                        place[lang_Set_No_copy]
                        +
                        questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questMterialPlace[lang_Set_No_copy],
                        "Quest_Place");
                }
                else if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questType
                         == QUEST_TYPE.Battle)
                {
                    // Battle quests show the appearance-place prefix with the same database field.
                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_Ex_PlaceName_x,
                        qR_Ex_PlaceName_y,
                        qR_Ex_PlaceName_width,
                        qR_Ex_PlaceName_height),
                        place_Appear[lang_Set_No_copy]
                        +
                        questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questMterialPlace[lang_Set_No_copy],
                        "Quest_Place");
                }

                // Same condition as Judge_InformQuest: the banner appears once stored progress
                // reaches the requirement.
                if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questProgress
                    <=
                    cuQuestProgress[qR_Select_No])
                {
                    // Example: a requirement of 5 with stored progress 5 draws the box and text,
                    // while progress 4 does not.
                    UnityEngine.GUI.Box(
                        new UnityEngine.Rect(
                        qR_ClearDispBK_x,
                        qR_ClearDispBK_y,
                        qR_ClearDispBK_width,
                        qR_ClearDispBK_height),
                        "");

                    UnityEngine.GUI.Label(
                        new UnityEngine.Rect(
                        qR_ClearDisp_x,
                        qR_ClearDisp_y,
                        qR_ClearDisp_width,
                        qR_ClearDisp_height),
                        disp_ReportReady[lang_Set_No_copy],
                        "QuestClear_Alarm");
                }



                // Second route to the same banner for item quests: the held quantity alone can
                // meet the requirement, even when the stored counter has not.
                if (int_Search_SameID > 0)
                {
                    // Example: a requirement of 10 with 12 items held shows the banner even if the
                    // slot's cuQuestProgress is 0.
                    if (questDataBase.quest_DataBase[cuQuestAccept[qR_Select_No]].questProgress
                        <=
                        int_Search_SameID)
                    {
                        UnityEngine.GUI.Box(
                            new UnityEngine.Rect(
                            qR_ClearDispBK_x,
                            qR_ClearDispBK_y,
                            qR_ClearDispBK_width,
                            qR_ClearDispBK_height),
                            "");

                        UnityEngine.GUI.Label(
                            new UnityEngine.Rect(
                            qR_ClearDisp_x,
                            qR_ClearDisp_y,
                            qR_ClearDisp_width,
                            qR_ClearDisp_height),
                            disp_ReportReady[lang_Set_No_copy],
                            "QuestClear_Alarm");
                    }
                }
            }



            // The status box is drawn inside a group. The qS_ rects are relative to
            // qS_Gr_x/qS_Gr_y.
            UnityEngine.GUI.BeginGroup(
                new UnityEngine.Rect(
                qS_Gr_x, qS_Gr_y, qS_Gr_width, qS_Gr_height));


            // Background box at qS_BK, relative to the group origin.
            UnityEngine.GUI.Box(
                new UnityEngine.Rect(
                qS_BK_x, qS_BK_y, qS_BK_width, qS_BK_height),
                "");

            // A fixed English title that does not change with the language.
            UnityEngine.GUI.Label(
                new UnityEngine.Rect(
                qS_Title_x, qS_Title_y, qS_Title_width, qS_Title_height),
                "Quest Status",
                "QuestStatus_Title");

            // A fixed label. The rank number is a separate label at qS_RankFig.
            UnityEngine.GUI.Label(
                new UnityEngine.Rect(
                qS_Rank_x, qS_Rank_y, qS_Rank_width, qS_Rank_height),
                "Rank : ",
                "QuestRank");

            // The rank is shown as a plain integer.
            UnityEngine.GUI.Label(
                new UnityEngine.Rect(
                qS_RankFig_x, qS_RankFig_y, qS_RankFig_width, qS_RankFig_height),
                quest_RankLv.ToString(),
                "QuestRankFig");

            UnityEngine.GUI.Label(
                new UnityEngine.Rect(
                qS_MainClear_x, qS_MainClear_y, qS_MainClear_width, qS_MainClear_height),
                disp_Main[lang_Set_No_copy],
                "QuestMainClear");



            // Rank 8 and above shows disp_Max. Below that, a rank under mainQuestClearRank counts
            // as main quest finished.
            if (quest_RankLv >= 8)
            {
                // Checked first, so rank 8 shows disp_Max whatever mainQuestClearRank holds.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    qS_MainClear_OnOff_x, qS_MainClear_OnOff_y, qS_MainClear_OnOff_width, qS_MainClear_OnOff_height),
                    disp_Max,
                    "QuestMainClear_On");
            }
            else if (quest_RankLv < mainQuestClearRank)
            {
                // Example: rank 3 with mainQuestClearRank 4 lands here.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    qS_MainClear_OnOff_x, qS_MainClear_OnOff_y, qS_MainClear_OnOff_width, qS_MainClear_OnOff_height),
                    disp_Fin[lang_Set_No_copy],
                    "QuestMainClear_On");
            }
            else
            {
                // Rank is at or above mainQuestClearRank and below 8, so the Off style is used.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    qS_MainClear_OnOff_x, qS_MainClear_OnOff_y, qS_MainClear_OnOff_width, qS_MainClear_OnOff_height),
                    disp_NotFin[lang_Set_No_copy],
                    "QuestMainClear_Off");
            }


            // サブクエストクリアと経験値バー
            UnityEngine.GUI.Label(
                new UnityEngine.Rect(
                qS_Exp_x, qS_Exp_y, qS_Exp_width, qS_Exp_height),
                "Quest Exp",
                "QuestExp");


            // Every entry of th_subQuestExp that can be read must be non-zero. The percentage
            // below divides by maxExp in integer maths and throws at 0.
            int maxExp;

            // Rank 1 reads index 0. Ranks above 8 would fall outside th_subQuestExp, and the
            // max-rank branches below cover rank 8.
            maxExp = th_subQuestExp[quest_RankLv - 1];

            // Scaled bar length in pixels, worked out from the percentage.
            int viewExpBarFigure;
            // Raw experience for the text figure, not scaled.
            int barExpView;

            viewExpBarFigure = subQuestClear_Exp;
            // Integer maths before the float scale. Example: exp 30 with max 120 gives 30*100/120
            // = 25, then 25*2.8 = 70.
            viewExpBarFigure = ((int)(viewExpBarFigure * 100 / maxExp * barMultiply));
            //バー表示数値

            barExpView = subQuestClear_Exp;
            //	数字表示だし

            if (quest_RankLv >= 8)
            {
                // At rank 8 and above the fixed disp_MaxValue text replaces current/max.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questExpFigure_x, questExpFigure_y, questText, questExpFigure_height),
                    "Exp : " + disp_MaxValue,
                    "QuestExpBarFigure");
            }
            else
            {
                // Example: exp 30 at rank 2 with th_subQuestExp[1] at 120 shows Exp : 30/120.
                UnityEngine.GUI.Label(
                    new UnityEngine.Rect(
                    questExpFigure_x, questExpFigure_y, questText, questExpFigure_height),
                    "Exp : " + barExpView.ToString() + "/" + maxExp.ToString(),
                    "QuestExpBarFigure");
            }

            // Ends the group begun before the status box. BeginGroup and EndGroup must pair within
            // the same pass.
            UnityEngine.GUI.EndGroup();

			// Stamped every open frame. The close branch below therefore starts its one-second
			// window from the moment the flag drops.
			qR_Mneu_RemainingTime = UnityEngine.Time.time;
		}
		else if(qR_Mneu_RemainingTime + 1.0f > UnityEngine.Time.time){
			// Slides the list back to -600 and the detail panel below the screen, both the closed
			// positions set in Awake. After one second drawing stops, wherever they have reached.
			questRequestDisp_x
				= UnityEngine.Mathf.SmoothDamp(float_a,
			                               -600,
			                               ref verocity_qRDisp.x,
			                               0.1f, 
			                               1300);
			
			
			// qR_Mneu_RemainingTime starts at 0, so this branch also runs during the first second
			// after load and eases the panels toward the positions Awake already gave them.
			// Reopening within the second switches back to the open branch with the velocity built
			// up while closing.
			qReqDisc_Bk_y
				= UnityEngine.Mathf.SmoothDamp(float_b,
			                               UnityEngine.Screen.height + 80,
			                               ref verocity_qR_Ex.y,
			                               0.1f,
			                               1800);
			
			// List frame at the moving x, as in the open branch.
			UnityEngine.GUI.Box(
				new UnityEngine.Rect(questRequestDisp_x, questRequestDisp_y, 
				questRequestDisp_width, questRequestDisp_height),
				"");
			
			// An empty scroll view keeps the list's frame visible while it slides out. No rows are
			// drawn during closing.
			questRequest_scrollPosition = UnityEngine.GUI.BeginScrollView(
				new UnityEngine.Rect(questRequestDisp_x, 
				                     questRequestDisp_y, questRequestDisp_width, 
				                     questRequestDisp_height),
				questRequest_scrollPosition, 
				new UnityEngine.Rect(0, 0, 
				                     questRequestDisp_width-20, 
				                     questRequestDisp_height + qR_scrollPos_Height));
			
			
			// The scroll view ends at once, so no rows, detail text or status box are drawn while
			// closing.
			UnityEngine.GUI.EndScrollView();


			// The detail background follows qReqDisc_Bk_y as it moves below the screen.
			UnityEngine.GUI.DrawTexture(
				new UnityEngine.Rect(qReqDisc_Bk_x, qReqDisc_Bk_y,
				                     qReqDisc_Bk_width, qReqDisc_Bk_height),
				qreqDisc_Bk_Tex);
		}
    }


    public virtual void Main()
    {

    }

}
