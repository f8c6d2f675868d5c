/*
 * Runs the title screen's new-game confirmation dialog. While newGame_1st_flg is set, OnGUI starts
 * the NewGame_Menu coroutine on every GUI pass, and that coroutine draws a group with a "New Game"
 * label, a prompt chosen by language, and Yes/No buttons. No plays a cancel sound, starts a white
 * fade and starts n_Title_Controll's menu coroutine. Yes plays a load sound and fades out, then
 * Init_AllData writes fixed starting values into the components on the Player_Manage object, and
 * the coroutine starts the first tutorial and loads the scene named by bgmReady_SceneName. These
 * steps use the tagged objects and audio components that Awake and Start cache.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class n_NewGame_Menu_1st : MonoBehaviour
{
    /// <summary>
    /// Name of the scene passed to Application.LoadLevel at the end of the Yes path.
    /// </summary>
    public  string bgmReady_SceneName;
    /// <summary>
    /// Starting stats that Init_AllData copies into n_Player_Status_Manage; init_HP sets the base
    /// maximum, the maximum and the current hit points alike.
    /// </summary>
    public  int init_atk;
    public  int init_def;
    public  int init_matk;
    public  int init_mdef;
    public  int init_HP;
    /// <summary>
    /// Applied as GUI.skin in OnGUI when assigned; the style names passed to GUI.Label and
    /// GUI.Button in NewGame_Menu are looked up in the active skin.
    /// </summary>
    public  GUISkin guiSkin_self;
    /// <summary>
    /// Rect of the GUI group; every other rect drawn in NewGame_Menu is measured from this group's
    /// top-left corner, because it is drawn inside GUI.BeginGroup.
    /// </summary>
    public  float Gr_x;
    public  float Gr_y;
    public  float Gr_width;
    public  float Gr_height;
    public  Texture2D sideSlotBK;
    public  float BK_Tex_x;
    public  float BK_Tex_y;
    public  float BK_Tex_width;
    public  float BK_Tex_height;
    public  float NG_BK_x;
    public  float NG_BK_y;
    public  float NG_BK_width;
    public  float NG_BK_height;
    public  float NG_x;
    public  float NG_y;
    public  float NG_width;
    public  float NG_height;
    public  float TutoST_BK_x;
    public  float TutoST_BK_y;
    public  float TutoST_BK_width;
    public  float TutoST_BK_height;
    public  float TutoST_x;
    public  float TutoST_y;
    public  float TutoST_width;
    public  float TutoST_height;
    /// <summary>
    /// Prompt text for each language, indexed by lang_Set_No_copy; the constructor allocates two
    /// entries, so the language index has to stay below the array's length as serialized.
    /// </summary>
    public  string[] startToTutorial;
    public  float Yes_x;
    public  float Yes_y;
    public  float Yes_width;
    public  float Yes_height;
    public  float No_x;
    public  float No_y;
    public  float No_width;
    public  float No_height;
    /// <summary>
    /// While true, OnGUI restarts NewGame_Menu on each GUI pass; the Yes path clears it once the
    /// new-game data is written, which stops the dialog from being drawn.
    /// </summary>
    public  bool newGame_1st_flg;
    /// <summary>
    /// Guards the Yes branch. Start sets it, and the first accepted press clears it, so the
    /// NewGame_Menu runs that OnGUI keeps starting during the following waits cannot run the
    /// new-game steps a second time.
    /// </summary>
    public  bool buttonLock_flg;
    private GameObject mainCamera_cash;
    private FadeInOut_White fadeInOut_White_cash;
    public  AudioSource pSE_AudioSource_cash;
    public  n_pMenu_SE_DB pMenu_SE_DB_cash;
    private n_Title_Controll title_Controll_cash;
    private n_Tutorial_Start_1st tutorial_Start_1st_cash;
    private GameObject player_Manage_cash;
    public  SceneName_Type L_MusicScene_No;
    /// <summary>
    /// Cached language index read by NewGame_Menu; Init_Lang_Set fills it at Start and
    /// Language_Set_No_Change overwrites it.
    /// </summary>
    private int lang_Set_No_copy;
    private string L_sceneChange_Name;
    /// <summary>
    /// Defaults for a freshly added component; Unity replaces them with any values serialized in
    /// the inspector.
    /// </summary>
    public n_NewGame_Menu_1st()
    {
        bgmReady_SceneName = string.Empty;
        startToTutorial = new string[2];
        NG_BK_width = 300;
        NG_BK_height = 150;
        NG_width = 300;
        NG_height = 150;
        TutoST_BK_width = 300;
        TutoST_BK_height = 150;
        TutoST_width = 200;
        TutoST_height = 150;
        BK_Tex_width = 700;
        BK_Tex_height = 500;
        Gr_width = 900;
        Gr_height = 550;
        Yes_width = 150;
        Yes_height = 70;
        No_width = 150;
        No_height = 70;
    }

    /// <summary>
    /// Overwrites the cached index, so the next GUI pass draws the prompt for the new language.
    /// </summary>
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    /// <summary>
    /// Copies lang_Set_No from n_Language_Controll on the Player_Manage object, so the prompt
    /// matches the language chosen there.
    /// </summary>
    public virtual void Init_Lang_Set()
    {
        lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    /// <summary>
    /// Follows a chain of lookups. It takes the AudioSource on the SE_AudioSystem object, then the
    /// n_SE_AudioSystem beside it, then the n_pMenu_SE_DB on its pMenu_SE, which supplies the
    /// menuCancel and LoadSound clips.
    /// </summary>
    public virtual void Cash_SE_AudioSystem()
    {
        pSE_AudioSource_cash = ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)));
        n_SE_AudioSystem sE_AudioSystem_cash = ((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem)));
        pMenu_SE_DB_cash = ((n_pMenu_SE_DB)sE_AudioSystem_cash.pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)));
    }

    /// <summary>
    /// Caches the main camera's white fade and the title controller early; Return_Title relies on
    /// both.
    /// </summary>
    public virtual void Awake()
    {
        mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
        fadeInOut_White_cash = ((FadeInOut_White)mainCamera_cash.GetComponent(typeof(FadeInOut_White)));
        title_Controll_cash = ((n_Title_Controll)GameObject.FindGameObjectWithTag("Title_Menu_Controll").GetComponent(typeof(n_Title_Controll)));
    }

    public virtual void Start()
    {
        Init_Lang_Set();
        Cash_SE_AudioSystem();
        player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        tutorial_Start_1st_cash = ((n_Tutorial_Start_1st)GameObject.FindGameObjectWithTag("Tutorial_Start").GetComponent(typeof(n_Tutorial_Start_1st)));
        // Unlocks the Yes button once the references it needs are cached.
        buttonLock_flg = true;
    }

    /// <summary>
    /// Fades out to white and waits three seconds in total, then raises whiteFade_flg for the
    /// 2.2-second fade-in and lowers it afterwards.
    /// </summary>
    public virtual IEnumerator Change_TopMenu_WhiteFade()
    {
        fadeInOut_White_cash.fadeOut_White();
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(2f);
        fadeInOut_White_cash.whiteFade_flg = true;
        fadeInOut_White_cash.fadeIn_White();
        yield return new WaitForSeconds(2.2f);
        fadeInOut_White_cash.whiteFade_flg = false;
    }

    public virtual void Return_Title()
    {
        // Ignores the press while whiteFade_flg is raised, so a cancel cannot start a second fade
        // and menu switch during the fade-in.
        if (!fadeInOut_White_cash.whiteFade_flg)
        {
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
            StartCoroutine_Auto(Change_TopMenu_WhiteFade());
            StartCoroutine_Auto(title_Controll_cash.OnOffMenu_NewGameMenu());
        }
    }

    /// <summary>
    /// Rebuilds a new-game state by writing fixed values over the player's status, inventories,
    /// mystics, dresses, quests, warehouse, teleport, free-battle, character and tutorial data.
    /// Each array is first cleared across its full length and then given its starting entries.
    /// Fixed indices set one by one assume minimum lengths: seven mystic entries, 44 style flags
    /// and three character flags.
    /// </summary>
    public virtual void Init_AllData()
    {
        GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
        // A local lookup by tag that shadows the field of the same name.
        GameObject player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        n_CharInfo charinfo_cash = ((n_CharInfo)player_cash.GetComponent(typeof(n_CharInfo)));
        n_Player_Status_Manage playerStatusManage_cash = ((n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage)));
        n_Inventory inventory_cash = ((n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory)));
        n_Inventory_Equip inventory_Equip_cash = ((n_Inventory_Equip)player_Manage_cash.GetComponent(typeof(n_Inventory_Equip)));
        n_MysticSystem mysticSystem_cash = ((n_MysticSystem)player_Manage_cash.GetComponent(typeof(n_MysticSystem)));
        n_DressChangeSystem dressSystem_cash = ((n_DressChangeSystem)player_Manage_cash.GetComponent(typeof(n_DressChangeSystem)));
        n_QuestManage_Player questManagePlayer_cash = ((n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player)));
        n_Warehouse_Item_Data warehouseItem_cash = ((n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data)));
        n_TeleportAble_PlayerManage teleportAblePManage_cash = ((n_TeleportAble_PlayerManage)player_Manage_cash.GetComponent(typeof(n_TeleportAble_PlayerManage)));
        n_FreeBattle_PlayerManage freeBattleP_Manage_cash = ((n_FreeBattle_PlayerManage)player_Manage_cash.GetComponent(typeof(n_FreeBattle_PlayerManage)));
        n_CharChange_Manage charChange_Manage_cash = ((n_CharChange_Manage)player_Manage_cash.GetComponent(typeof(n_CharChange_Manage)));
        n_Tutorial_PlayerManage tutorialPManage_cash = ((n_Tutorial_PlayerManage)player_Manage_cash.GetComponent(typeof(n_Tutorial_PlayerManage)));
        n_CharChange_PlayerManage charChangePManage_cash = ((n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage)));
        // A new game starts at level 1, with 0 of 100 experience toward the next level.
        playerStatusManage_cash.level = 1;
        playerStatusManage_cash.atk = init_atk;
        playerStatusManage_cash.def = init_def;
        playerStatusManage_cash.matk = init_matk;
        playerStatusManage_cash.mdef = init_mdef;
        playerStatusManage_cash.exp = 0;
        playerStatusManage_cash.maxExp = 100;
        playerStatusManage_cash.th_Needed_Exp = 100;
        playerStatusManage_cash.base_maxHitPoint = init_HP;
        playerStatusManage_cash.maxHitPoint = init_HP;
        playerStatusManage_cash.hitPoint = init_HP;
        playerStatusManage_cash.battlePoint = 0;
        inventory_cash.cash = 0;
        int i = default(int);
        i = 0;
        for (; i < inventory_cash.itemSlot.Length; i++)
        {
            inventory_cash.itemSlot[i] = 0;
            inventory_cash.itemQuantity[i] = 0;
        }
        // The first four item slots get ids 1, 2, 3 and 27, with quantities 10, 1, 2 and 6 in
        // matching order; the other slots stay 0.
        inventory_cash.itemSlot[0] = 1;
        inventory_cash.itemSlot[1] = 2;
        inventory_cash.itemSlot[2] = 3;
        inventory_cash.itemSlot[3] = 27;
        inventory_cash.itemQuantity[0] = 10;
        inventory_cash.itemQuantity[1] = 1;
        inventory_cash.itemQuantity[2] = 2;
        inventory_cash.itemQuantity[3] = 6;
        inventory_Equip_cash.armorEquip = 0;
        inventory_Equip_cash.accessoryEquip = 0;
        inventory_Equip_cash.accessoryEquip2 = 0;
        i = 0;
        for (; i < inventory_Equip_cash.equipSlot.Length; i++)
        {
            inventory_Equip_cash.equipSlot[i] = 0;
            inventory_Equip_cash.equipQuantity[i] = 0;
        }
        // Two equipment entries, ids 2 and 22, one of each; nothing is equipped in the armor or
        // accessory slots.
        inventory_Equip_cash.equipSlot[0] = 2;
        inventory_Equip_cash.equipSlot[1] = 22;
        inventory_Equip_cash.equipQuantity[0] = 1;
        inventory_Equip_cash.equipQuantity[1] = 1;
        mysticSystem_cash.currentMystic_id = 1;
        i = 0;
        for (; i < mysticSystem_cash.mysticSlot.Length; i++)
        {
            mysticSystem_cash.mysticSlot[i] = 0;
        }
        mysticSystem_cash.mysticSlot[0] = 2;
        mysticSystem_cash.mysticSlot[1] = 3;
        mysticSystem_cash.mysticSlot[2] = 5;
        // Levels and experience are written per index, not by loop, so mystic_Lv and mystic_Exp
        // need at least seven entries.
        mysticSystem_cash.mystic_Lv[0] = 1;
        mysticSystem_cash.mystic_Lv[1] = 2;
        mysticSystem_cash.mystic_Lv[2] = 2;
        mysticSystem_cash.mystic_Lv[3] = 2;
        mysticSystem_cash.mystic_Lv[4] = 0;
        mysticSystem_cash.mystic_Lv[5] = 1;
        mysticSystem_cash.mystic_Lv[6] = 0;
        mysticSystem_cash.mystic_Exp[0] = 0;
        mysticSystem_cash.mystic_Exp[1] = 0;
        mysticSystem_cash.mystic_Exp[2] = 0;
        mysticSystem_cash.mystic_Exp[3] = 0;
        mysticSystem_cash.mystic_Exp[4] = 0;
        mysticSystem_cash.mystic_Exp[5] = 0;
        mysticSystem_cash.mystic_Exp[6] = 0;
        // Called after the slots, levels and experience are written, so it works from the new-game
        // values.
        mysticSystem_cash.SetAgain_Mystic();
        i = 0;
        for (; i < dressSystem_cash.styleON_flg.Length; i++)
        {
            dressSystem_cash.styleON_flg[i] = false;
        }
        dressSystem_cash.styleON_flg[0] = true;
        dressSystem_cash.styleON_flg[1] = true;
        dressSystem_cash.styleON_flg[2] = true;
        dressSystem_cash.styleON_flg[3] = true;
        // Only the listed style indices are enabled; every other index keeps the false written by
        // the loop above.
        dressSystem_cash.styleON_flg[6] = true;
        dressSystem_cash.styleON_flg[7] = true;
        dressSystem_cash.styleON_flg[11] = true;
        dressSystem_cash.styleON_flg[17] = true;
        dressSystem_cash.styleON_flg[23] = true;
        dressSystem_cash.styleON_flg[29] = true;
        dressSystem_cash.styleON_flg[35] = true;
        dressSystem_cash.styleON_flg[36] = true;
        dressSystem_cash.styleON_flg[41] = true;
        dressSystem_cash.styleON_flg[42] = true;
        dressSystem_cash.styleON_flg[43] = true;
        questManagePlayer_cash.quest_RankLv = 1;
        questManagePlayer_cash.mainQuestClearRank = 1;
        questManagePlayer_cash.mainBoss_DefeatCont = 0;
        questManagePlayer_cash.vanGuard_flg = false;
        questManagePlayer_cash.doomRiot_flg = false;
        questManagePlayer_cash.subQuestClear_Exp = 0;
        i = 0;
        for (; i < questManagePlayer_cash.cuQuestAccept.Length; i++)
        {
            questManagePlayer_cash.cuQuestAccept[i] = 0;
            questManagePlayer_cash.cuQuestProgress[i] = 0;
        }
        i = 0;
        // The loop bound comes from wh_itemSlot alone, so wh_itemQuantity, wh_equipSlot and
        // wh_equipQuantity must be at least as long.
        for (; i < warehouseItem_cash.wh_itemSlot.Length; i++)
        {
            warehouseItem_cash.wh_itemSlot[i] = 0;
            warehouseItem_cash.wh_itemQuantity[i] = 0;
            warehouseItem_cash.wh_equipSlot[i] = 0;
            warehouseItem_cash.wh_equipQuantity[i] = 0;
        }
        i = 0;
        for (; i < teleportAblePManage_cash.telepotable_Place_flg.Length; i++)
        {
            teleportAblePManage_cash.telepotable_Place_flg[i] = false;
        }
        // Only the first teleport destination is open at the start.
        teleportAblePManage_cash.telepotable_Place_flg[0] = true;
        i = 0;
        // The bound comes from enemyRifia_Victory_flg, so the other six arrays cleared here must
        // be at least as long.
        for (; i < freeBattleP_Manage_cash.enemyRifia_Victory_flg.Length; i++)
        {
            freeBattleP_Manage_cash.enemyRifia_Victory_flg[i] = false;
            freeBattleP_Manage_cash.enemyArwin_Victory_flg[i] = false;
            freeBattleP_Manage_cash.enemyYulia_Victiry_flg[i] = false;
            freeBattleP_Manage_cash.enemySheria_Victory_flg[i] = false;
            freeBattleP_Manage_cash.enemyKailu_Victory_flg[i] = false;
            freeBattleP_Manage_cash.enemyYumiru_Victory_flg[i] = false;
            freeBattleP_Manage_cash.enemyYuifan_Victory_flg[i] = false;
        }
        // These three are single flags, not arrays, and start set to true.
        freeBattleP_Manage_cash.enemyValudos_Victory_flg = true;
        freeBattleP_Manage_cash.enemyMito_Victory_flg = true;
        freeBattleP_Manage_cash.enemyReia_Victory_flg = true;
        i = 0;
        for (; i < freeBattleP_Manage_cash.enemyMonster_Victory_flg.Length; i++)
        {
            freeBattleP_Manage_cash.enemyMonster_Victory_flg[i] = false;
        }
        i = 0;
        for (; i < charChange_Manage_cash.charChange_Manage.Length; i++)
        {
            charChange_Manage_cash.charChange_Manage[i] = false;
        }
        charChange_Manage_cash.charChange_Manage[0] = true;
        charChange_Manage_cash.charChange_Manage[1] = true;
        charChange_Manage_cash.charChange_Manage[2] = true;
        // Every listed tutorial flag starts set to true.
        tutorialPManage_cash.tuto_2nd_1_gotoHomeArea_flg = true;
        tutorialPManage_cash.tuto_2nd_2_firstHomeArea_In_flg = true;
        tutorialPManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg = true;
        tutorialPManage_cash.tuto_3rd_2_middleWay_Guild_flg = true;
        tutorialPManage_cash.tuto_3rd_3_firstGuild_flg = true;
        tutorialPManage_cash.tuto_4th_firstGuild_Exit_flg = true;
        tutorialPManage_cash.tute_5th_firstField_In_flg = true;
        tutorialPManage_cash.tuto_6th_firstTeleportCrystal = true;
        tutorialPManage_cash.tuto_7th_ReVisit_MelviaTown_flg = true;
        tutorialPManage_cash.tuto_8th_Aft7th_HomeArea_flg = true;
    }

    /// <summary>
    /// OnGUI starts this coroutine on each GUI pass, so the drawing code up to the first yield runs
    /// inside that OnGUI call. Only the Yes path reaches a yield, and it continues in later frames
    /// outside the GUI pass.
    /// </summary>
    public virtual IEnumerator NewGame_Menu()
    {
        GUI.BeginGroup(new Rect(Gr_x, Gr_y, Gr_width, Gr_height));
        GUI.DrawTexture(new Rect(BK_Tex_x, BK_Tex_y, BK_Tex_width, BK_Tex_height), sideSlotBK);
        GUI.Box(new Rect(NG_BK_x, NG_BK_y, NG_BK_width, NG_BK_height), string.Empty);
        GUI.Label(new Rect(NG_x, NG_y, NG_width, NG_height), "New Game", "NewGame_Disp");
        GUI.Box(new Rect(TutoST_BK_x, TutoST_BK_y, TutoST_BK_width, TutoST_BK_height), string.Empty);
        // Selects the prompt by the cached language index; an index outside the serialized array
        // throws here.
        GUI.Label(new Rect(TutoST_x, TutoST_y, TutoST_width, TutoST_height), startToTutorial[lang_Set_No_copy], "SaveLoad_String");
        if (GUI.Button(new Rect(No_x, No_y, No_width, No_height), "No", "StyleChangeButton_YesNo_After"))
        {
            Return_Title();
        }
        // The button is drawn and tested before the lock is checked, so it still shows and reacts
        // to clicks while the lock is off, but the branch does not run.
        if (GUI.Button(new Rect(Yes_x, Yes_y, Yes_width, Yes_height), "Yes", "StyleChangeButton_YesNo_After") && buttonLock_flg)
        {
            buttonLock_flg = false;
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
            ((FadeInOut)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(FadeInOut))).fadeOut();
            // The one-second wait lets the fade-out cover the screen before the data reset and
            // camera changes.
            yield return new WaitForSeconds(1f);
            GameObject MainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
            ((Camera)MainCamera_cash.GetComponent(typeof(Camera))).enabled = true;
            Init_AllData();
            StartCoroutine_Auto(tutorial_Start_1st_cash.Tutorial_StartReady_1st());
            // Clearing the flag stops OnGUI from starting further menu runs.
            newGame_1st_flg = false;
            ((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal))).enabled = true;
            // This 0.6-second pause comes before the scene hand-off values are set and the load
            // starts.
            yield return new WaitForSeconds(0.6f);
            n_CharChange_PlayerManage charChangePManage_cash = ((n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage)));
            charChangePManage_cash.charSeparate_SceneName = "Tutorial_Scene";
            // Uses the Player_Manage object cached in Start, not the local lookup in Init_AllData.
            n_Scene_Field_Manage scene_Field_Manage_cash = ((n_Scene_Field_Manage)player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage)));
            // Spawn index 0 and the cleared flag are written before the load, so the next scene
            // reads them as a new game rather than just after loading a save.
            scene_Field_Manage_cash.SceneField_PlayerSpawn_No = 0;
            n_Player_Status_Manage playerStatusManage_cash = ((n_Player_Status_Manage)player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage)));
            playerStatusManage_cash.Load_JustAgter_flg = false;
            // Loads the scene named by bgmReady_SceneName.
            Application.LoadLevel(bgmReady_SceneName);
        }
        if (newGame_1st_flg)
        {
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Loads the scene named in L_sceneChange_Name.
    /// </summary>
    public virtual void SceneChange()
    {
        Application.LoadLevel(L_sceneChange_Name);
    }

    public virtual void OnGUI()
    {
        // The Unity object is converted to bool, which is false when no skin is assigned or it has
        // been destroyed, and then the default skin stays.
        if ((bool)guiSkin_self)
        {
            GUI.skin = guiSkin_self;
        }
        if (newGame_1st_flg)
        {
            // The drawing happens in a new coroutine on every GUI pass, not in one long-running
            // coroutine.
            StartCoroutine_Auto(NewGame_Menu());
        }
    }

    public virtual void Main()
    {
    }
}
