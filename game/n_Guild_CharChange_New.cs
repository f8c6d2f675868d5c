/*
 * Runs an IMGUI character-select screen. OnGUI draws a scrolling list of ten character buttons and
 * spawns a preview model of the chosen one. Beside the model it shows pose, zoom, dress and rotate
 * controls. A locked character gets an unlock offer costing 50 battle points; an unlocked one gets
 * a change button that plays a voice line, fades out and loads that character's scene. Awake and
 * Start cache components found by tag, and OnGUI relies on them. State flags kept across frames
 * pick the panel to draw and block input once a scene load begins, and ConfirmProcess swaps the
 * live player model and rescales its hit and magic points.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class n_Guild_CharChange_New : MonoBehaviour
{
    /// <summary>
    /// Each localized text array has two slots indexed by lang_Set_No_copy, so every label lookup
    /// in OnGUI and the panels needs that index to be 0 or 1.
    /// </summary>
    public string[] FB_PointUse = new string[2];
    public string[] CanYouUseChar = new string[2];
    public string[] CurrentFBP = new string[2];
    public string[] ShortageFBP = new string[2];
    public string[] Release = new string[2];
    public string[] Cancel = new string[2];
    public string[] disp_Change = new string[2];
    public string[] title_CharChange = new string[2];
    public string[] disp_Rifia = new string[2];
    public string[] disp_Arwin = new string[2];
    public string[] disp_Yulia = new string[2];
    public string[] disp_Shelia = new string[2];
    public string[] disp_Kairu = new string[2];
    public string[] disp_Mito = new string[2];
    public string[] disp_Yumiru = new string[2];
    public string[] disp_Yuifan = new string[2];
    public string[] disp_Valdos = new string[2];
    public string[] disp_Reia = new string[2];
    /// <summary>
    /// While true, OnGUI draws the interactive select panel every frame; CharChange_MenuOpen sets
    /// it.
    /// </summary>
    public bool charChange_copy_flg = new bool();
    /// <summary>
    /// Set by ConfirmProcess_flg and cleared near the end of ConfirmProcess, together with
    /// charSelect_id.
    /// </summary>
    public bool charChange_confirm_flg = new bool();
    /// <summary>
    /// Holds -10 when nothing is chosen. Most list buttons write a fixed id here (for example 11,
    /// 23 or 29), and ConfirmProcess puts it back to -10.
    /// </summary>
    public int charSelect_id = -10;
    public int currentSelectChar_id = new int();
    public float charSelectGr_x = new float();
    public float charSelectGr_y = new float();
    public float charSelectGr_width = new float();
    public float charSelectGr_height = new float();
    public float charSelectBk_x = new float();
    public float charSelectBk_y = new float();
    public float charSelectBk_width = new float();
    public float charSelectBk_height = new float();
    public float chraSelectClose_x = new float();
    public float chraSelectClose_y = new float();
    public float chraSelectClose_width = new float();
    public float chraSelectClose_height = new float();
    public float char1_x = new float();
    public float char1_y = new float();
    public float char1_width = new float();
    public float char1_height = new float();
    public float char2_x = new float();
    public float char2_y = new float();
    public float char2_width = new float();
    public float char2_height = new float();
    public float char3_x = new float();
    public float char3_y = new float();
    public float char3_width = new float();
    public float char3_height = new float();
    public float char4_x = new float();
    public float char4_y = new float();
    public float char4_width = new float();
    public float char4_height = new float();
    public float char5_x = new float();
    /// <summary>
    /// Only this y of the fifth list button has a value here. It fits the 83-unit step used by
    /// buttons six to ten: 407.4 - 83 = 324.4.
    /// </summary>
    public float char5_y = 324.4f;
    public float char5_width = new float();
    public float char5_height = new float();
    /// <summary>
    /// Buttons six to ten share x 5.86, width 215 and height 80, and their y rises by 83 each time
    /// (407.4, 490.4, 573.4, 656.4, 739.4). That leaves a 3-unit gap between 80-high buttons inside
    /// the scroll view.
    /// </summary>
    public float char6_x = 5.86f;
    public float char6_y = 407.4f;
    public float char6_width = 215f;
    public float char6_height = 80f;
    public float char7_x = 5.86f;
    public float char7_y = 490.4f;
    public float char7_width = 215f;
    public float char7_height = 80f;
    public float char8_x = 5.86f;
    public float char8_y = 573.4f;
    public float char8_width = 215f;
    public float char8_height = 80f;
    public float char9_x = 5.86f;
    public float char9_y = 656.4f;
    public float char9_width = 215f;
    public float char9_height = 80f;
    public float char10_x = 5.86f;
    public float char10_y = 739.4f;
    public float char10_width = 215f;
    public float char10_height = 80f;
    public float confirmBk_x = new float();
    public float confirmBk_y = new float();
    public float confirmBk_width = new float();
    public float confirmBk_height = new float();
    public string[] charName = new string[5];
    public float confirmName_x = new float();
    public float confirmName_y = new float();
    public float confirmName_width = new float();
    public float confirmName_height = new float();
    public float confirmYes_x = new float();
    public float confirmYes_y = new float();
    public float confirmYes_width = new float();
    public float confirmYes_height = new float();
    public float confirmNo_x = new float();
    public float confirmNo_y = new float();
    public float confirmNo_width = new float();
    public float confirmNo_height = new float();
    /// <summary>
    /// Refreshed with Time.time on every frame the interactive panel is drawn. After
    /// charChange_copy_flg drops, OnGUI keeps drawing a non-interactive copy until one second past
    /// this stamp.
    /// </summary>
    public float charSelect_RemainingTime = new float();
    public n_Mystic_DataBase mysticDataBase;
    public int currentMystic_id_copy = new int();
    public KGFMapSystem itsKGFMapSystem;
    /*--------------
	HOME_MENU_TITLE of Scroll Disp
	----------------*/
    public bool charAlt_Title_flg = new bool();
    /// <summary>
    /// Stamped each frame the title is shown. After charAlt_Title_flg drops, the title keeps
    /// sliding back up for one more second measured from this value.
    /// </summary>
    public float homeMenuTitle_RemainingTime = new float();
    /// <summary>
    /// Velocity state for Mathf.SmoothDamp on the title. Only its y component is used, and it has
    /// to persist between frames for the damping to stay smooth.
    /// </summary>
    public Vector3 verocityHomeMenuTitle = Vector3.zero;
    public float homeMenu_Title_x = new float();
    public float homeMenu_Title_y = new float();
    public float homeMenu_Title_width = new float();
    public float homeMenu_Title_height = new float();
    public float shopItemTitle_Gr_x = new float();
    public float shopItemTitle_Gr_y = new float();
    public float shopItemTitle_Gr_width = new float();
    public float shopItemTitle_Gr_height = new float();
    public float shopItemTitle_HB_x = new float();
    public float shopItemTitle_HB_y = new float();
    public float shopItemTitle_HB_width = new float();
    public float shopItemTitle_HB_height = new float();
    public GUISkin charChenge_GUISkin;
    public n_HomeMenu_Main homeMenu_Main_cash;
    /// <summary>
    /// Index of the selected character into showChar_DataBase, charChange_Manage and the
    /// change-voice table; -10 means none. OnGUI shows the side controls only while it is zero or
    /// more, and Cancel in either confirm panel resets it to -10.
    /// </summary>
    public int char_No = -10;
    /// <summary>
    /// One highlight flag per list position, indexed by the button's place in the list, not by
    /// char_No. Each list click sets its own entry and clears the other nine, so at most one is
    /// true.
    /// </summary>
    public bool[] buttonColor_CharSelect = new bool[10];
    public Texture2D qR_Bk_ButtonTru;
    public Texture2D qR_Bk_ButtonFal;
    public GameObject charShow_CenterPosition_cash;
    /// <summary>
    /// Prefab whose n_CharChangeShow_DressDataBase supplies the preview models and pose clips;
    /// Start reads it into charChangeShow_DressDataBase.
    /// </summary>
    public GameObject charChageShow_DressDataBse_Prefab;
    //DataBase for should Character and Dress
    public n_CharChangeShow_DressDataBase charChangeShow_DressDataBase;
    /// <summary>
    /// The preview instance currently on show. It is replaced whenever a ShowModel_GenerateDestroy
    /// method runs, and the pose, rotate and stop buttons act on whichever instance this holds.
    /// </summary>
    GameObject charShow_Model_Bullet;
    /// <summary>
    /// A list click sets this flag. OnGUI clears it and spawns the model after the scroll view
    /// ends, so each click produces one spawn even though OnGUI runs several times per frame.
    /// </summary>
    bool charGenerateDestroy_flg = new bool();
    /*--------------
	Animation of character
	---------------*/
    public float animButtonGr_x = new float();
    public float animButtonGr_y = new float();
    public float animButtonGr_width = new float();
    public float animButtonGr_height = new float();
    public Texture2D animButtonBK_Texture;
    public float animButtonBK_x = new float();
    public float animButtonBK_y = new float();
    public float animButtonBK_width = new float();
    public float animButtonBK_height = new float();
    public float animButton0_x = new float();
    public float animButton0_y = new float();
    public float animButton0_width = new float();
    public float animButton0_height = new float();
    public float animButton1_x = new float();
    public float animButton1_y = new float();
    public float animButton1_width = new float();
    public float animButton1_height = new float();
    public float animButton2_x = new float();
    public float animButton2_y = new float();
    public float animButton2_width = new float();
    public float animButton2_height = new float();
    public float animButton3_x = new float();
    public float animButton3_y = new float();
    public float animButton3_width = new float();
    public float animButton3_height = new float();
    public float animButton4_x = new float();
    public float animButton4_y = new float();
    public float animButton4_width = new float();
    public float animButton4_height = new float();
    public float animButton5_x = new float();
    public float animButton5_y = new float();
    public float animButton5_width = new float();
    public float animButton5_height = new float();
    public float animButton6_x = new float();
    public float animButton6_y = new float();
    public float animButton6_width = new float();
    public float animButton6_height = new float();
    public float animButton7_x = new float();
    public float animButton7_y = new float();
    public float animButton7_width = new float();
    public float animButton7_height = new float();
    /// <summary>
    /// Animation component of the current preview. It is fetched again after every spawn because
    /// the previous instance is destroyed.
    /// </summary>
    UnityEngine.Animation _animation;
    /*--------------
	Zoomin or Zoom out or "Rotate Model" or Dress Change is executed by these buttons
	---------------*/
    public float R_ButtonGr_x = new float();
    public float R_ButtonGr_y = new float();
    public float R_ButtonGr_width = new float();
    public float R_ButtonGr_height = new float();
    //Zoom Up
    public float R_ZoomBu_x = new float();
    public float R_ZoomBu_y = new float();
    public float R_ZoomBu_width = new float();
    public float R_ZoomBu_height = new float();
    //Dress Change
    public float R_DressBu_x = new float();
    public float R_DressBu_y = new float();
    public float R_DressBu_width = new float();
    public float R_DressBu_height = new float();
    //Model Rotate
    public float R_RotateBu_x = new float();
    public float R_RotateBu_y = new float();
    public float R_RotateBu_width = new float();
    public float R_RotateBu_height = new float();
    public float L_ButtonGr_x = new float();
    public float L_ButtonGr_y = new float();
    public float L_ButtonGr_width = new float();
    public float L_ButtonGr_height = new float();
    //Zoom Down
    public float L_ZoomBu_x = new float();
    public float L_ZoomBu_y = new float();
    public float L_ZoomBu_width = new float();
    public float L_ZoomBu_height = new float();
    //Dress Change
    public float L_DressBu_x = new float();
    public float L_DressBu_y = new float();
    public float L_DressBu_width = new float();
    public float L_DressBu_height = new float();
    //Model Stop
    public float L_RotateBu_x = new float();
    public float L_RotateBu_y = new float();
    public float L_RotateBu_width = new float();
    public float L_RotateBu_height = new float();
    /// <summary>
    /// Index into the current character's modelDress array. It is reset to 0 on each list click,
    /// cycled by the dress buttons and set to -10 by Cancel.
    /// </summary>
    int dress_No = new int();
    /*--------------
	Comfirmation of Changing
	---------------*/
    public float comfirmGr_x = new float();
    public float comfirmGr_y = new float();
    public float comfirmGr_width = new float();
    public float comfirmGr_height = new float();
    public float comfirmBK_x = new float();
    public float comfirmBK_y = new float();
    public float comfirmBK_width = new float();
    public float comfirmBK_height = new float();
    public float changeYES_x = new float();
    public float changeYES_y = new float();
    public float changeYES_width = new float();
    public float changeYES_height = new float();
    public float changeNO_x = new float();
    public float changeNO_y = new float();
    public float changeNO_width = new float();
    public float changeNO_height = new float();
    public Texture2D comfirm_BK;
    /// <summary>
    /// Tagged camera object that renders the preview. Init_ZoomCamera resets the orthographic size
    /// of its Camera, and the zoom buttons drive its n_Zoom_InOut_ShowChar component.
    /// </summary>
    public GameObject charShow_Camera_cash;
    public Camera charShow_CameraClass_cash;
    public n_Zoom_InOut_ShowChar zoom_InOut_ShowChar_cash;
    public float questRequestDisp_x = new float();
    public float questRequestDisp_y = new float();
    public float questRequestDisp_width = new float();
    public float questRequestDisp_height = new float();
    /// <summary>
    /// Scroll offset of the character list, written back every frame from GUI.BeginScrollView.
    /// Awake and Init_questRequest_scrollPosition reset it to the top.
    /// </summary>
    public Vector2 questRequest_scrollPosition = Vector2.zero;
    /// <summary>
    /// Extra content height added below the visible list height, which lets the ten buttons scroll
    /// past the view.
    /// </summary>
    public float qR_scrollPos_Height = new float();
    public Vector3 velocityQuestRequestDisp = Vector3.zero;
    /// <summary>
    /// OnGUI overwrites this with questRequestDisp_x on every frame.
    /// </summary>
    public float currentQuestRequestDisp_x = -600;
    n_CharChange_Manage charChange_Manage_cash;
    n_Player_Status_Manage player_Status_Manage_cash;
    /// <summary>
    /// True while the spend-points confirmation is shown. OnGUI then skips the Release/Cancel and
    /// change panels for the selected character.
    /// </summary>
    public bool releaseComfirm_Menu_flg = new bool();
    public Texture2D comfirm_BK_Befo;
    public float releaseComfirmGr_x = new float();
    public float releaseComfirmGr_y = new float();
    public float releaseComfirmGr_width = new float();
    public float releaseComfirmGr_height = new float();
    public Texture2D releaseComfirm_BK;
    public float releaseComfirmBK_x = new float();
    public float releaseComfirmBK_y = new float();
    public float releaseComfirmBK_width = new float();
    public float releaseComfirmBK_height = new float();
    public float releaseString1_x = new float();
    public float releaseString1_y = new float();
    public float releaseString1_width = new float();
    public float releaseString1_height = new float();
    public float releaseString2_x = new float();
    public float releaseString2_y = new float();
    public float releaseString2_width = new float();
    public float releaseString2_height = new float();
    public float releaseYES_x = new float();
    public float releaseYES_y = new float();
    public float releaseYES_width = new float();
    public float releaseYES_height = new float();
    public float releaseNO_x = new float();
    public float releaseNO_y = new float();
    public float releaseNO_width = new float();
    public float releaseNO_height = new float();
    /// <summary>
    /// True while the not-enough-points notice is shown. Like releaseComfirm_Menu_flg, it
    /// suppresses the base panel for the selected character.
    /// </summary>
    public bool charReleaseMenu_Shortage_flg = new bool();
    public float shortageString_x = new float();
    public float shortageString_y = new float();
    public float shortageString_width = new float();
    public float shortageString_height = new float();
    public float ok_x = new float();
    public float ok_y = new float();
    public float ok_width = new float();
    public float ok_height = new float();
    /// <summary>
    /// Offset of the "o k" label from the OK button's rectangle in the shortage notice.
    /// </summary>
    public float ok_dx = new float();
    public float ok_dy = new float();
    public float FBPointBK_x = new float();
    public float FBPointBK_y = new float();
    public float FBPointBK_width = new float();
    public float FBPointBK_height = new float();
    public float FBPoint_x = new float();
    public float FBPoint_y = new float();
    public float FBPoint_width = new float();
    public float FBPoint_height = new float();
    public n_AlternateChar_System_Home alternateChar_System_Home_cash;
    /// <summary>
    /// Set by the change button inside Character_Alternate_New and cleared by the same call before
    /// the voice and scene-load sequence runs.
    /// </summary>
    public bool changeChar_flg = new bool();
    /// <summary>
    /// Per-character correction table read by ConfirmProcess: model prefab, HP coefficient, extra
    /// max magic, camera distances and heights, and a style number.
    /// </summary>
    public n_CorrectStatus_CharChange statusCorrect_Prefab_cash;
    public n_CharChange_PlayerManage charChange_PlayerManage_cash;
    public GameObject mainCamera_cash;
    public FadeInOut_White fadeInOut_White_cash;
    public GameObject player_Manage_cash;
    /// <summary>
    /// Set true by the close button and by the change confirmation. Every list, release, cancel and
    /// OK handler checks it, so input is ignored once a scene transition has started.
    /// </summary>
    public bool charChange_Btn_flg = new bool(); //♀キャラ選択ボタンを連打できないようにする
    public GameObject voiceSystem_Player_Obj_cash;
    public n_VoiceSystem_Player voiceSystem_Player_cash;
    public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
    public n_Player_MgVoice_DB player_MgVoice_DB_cash;
    public UnityEngine.AudioSource audioSource_Player_cash;
    public GameObject charChange_Voice_DB_Prefab;
    public n_CharChange_Voice_DB charChange_Voice_DB_cash;
    public UnityEngine.AudioSource pSE_AudioSource_cash;
    public n_pMenu_SE_DB pMenu_SE_DB_cash;
    /*-----------------
	20110322
	言語設定Code
	------------------*/
    public int lang_Set_No_copy = new int();
    /// <summary>
    /// Stores a new language index; labels pick it up on the next OnGUI pass.
    /// </summary>
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    /// <summary>
    /// Reads lang_Set_No from the n_Language_Controll component on the Player_Manage-tagged object.
    /// </summary>
    public virtual void Init_Lang_Set()
    {
        lang_Set_No_copy =
            ((n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    /// <summary>
    /// Finds the AudioSource on the SE_AudioSystem object, then reaches the menu sound table
    /// through that object's n_SE_AudioSystem.pMenu_SE. Every button sound in this class plays
    /// through these two references, so Start calls this before any OnGUI click can happen.
    /// </summary>
    public virtual void Cash_SE_AudioSystem()
    {
        pSE_AudioSource_cash =
            (UnityEngine.AudioSource) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof (UnityEngine.AudioSource));
        pMenu_SE_DB_cash = ((n_pMenu_SE_DB) ((n_SE_AudioSystem) pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)));
    }

    /// <summary>
    /// Reads the attack and magic voice tables through voiceSystem_Player_cash, so that reference
    /// must be assigned first.
    /// </summary>
    public virtual void VoiceData_Cash()
    {
        player_AtkVoice_DB_cash = ((n_Player_AtkVoice_DB) voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB)));
        player_MgVoice_DB_cash = ((n_Player_MgVoice_DB) voiceSystem_Player_cash.player_MgVoice_DB_cash.GetComponent(typeof(n_Player_MgVoice_DB)));
    }

    /// <summary>
    /// Runs before Start. It caches the mystic database and the Player_Manage components that the
    /// release panels need for battle points and unlock flags.
    /// </summary>
    public virtual void Awake()
    {
        mysticDataBase =
            ((n_Mystic_DataBase) ((n_MysticSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).
                mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase)));
        GameObject PlayerManageObj = GameObject.FindGameObjectWithTag("Player_Manage");
        charChange_Manage_cash = (n_CharChange_Manage) PlayerManageObj.GetComponent(typeof(n_CharChange_Manage));
        player_Status_Manage_cash = (n_Player_Status_Manage) PlayerManageObj.GetComponent(typeof(n_Player_Status_Manage));
        // Parks the title 200 units above the screen so that OnGUI's SmoothDamp slides it down
        // toward y 3.
        shopItemTitle_Gr_y = -200;
        Init_ButtonColor_CharSelect();
        questRequest_scrollPosition = Vector2.zero;
    }

    /// <summary>
    /// Clears every list highlight, so no character looks selected when the screen opens.
    /// </summary>
    public virtual void Init_ButtonColor_CharSelect()
    {
        int i = 0;
        for (i = 0; (i < buttonColor_CharSelect.Length); i++)
        {
            buttonColor_CharSelect[i] = false;
        }
    }

    /// <summary>
    /// Moves the select group and list off to x -600, loads the language, reads the player's
    /// guild_id and caches cameras, fades, audio and voice tables by tag. The menu opens only when
    /// n_CharChange_PlayerManage asks for it.
    /// </summary>
    public virtual void Start()
    {
        charSelectGr_x = -600;
        currentQuestRequestDisp_x = -600;
        Init_Lang_Set();
        // guild_id comes from the current Player object. OnGUI reads it again every frame while
        // the panel is open.
        currentSelectChar_id = ((n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).guild_id;
        homeMenu_Main_cash = ((n_HomeMenu_Main) GetComponent(typeof(n_HomeMenu_Main)));
        charShow_CenterPosition_cash = GameObject.FindGameObjectWithTag("CharShow_CenterPosition");
        charChangeShow_DressDataBase =
            ((n_CharChangeShow_DressDataBase) charChageShow_DressDataBse_Prefab.GetComponent(typeof(n_CharChangeShow_DressDataBase)));
        charShow_Camera_cash = GameObject.FindGameObjectWithTag("CharShow_Camera");
        charShow_CameraClass_cash = ((Camera) charShow_Camera_cash.GetComponent(typeof(Camera)));
        zoom_InOut_ShowChar_cash = ((n_Zoom_InOut_ShowChar) charShow_Camera_cash.GetComponent(typeof(n_Zoom_InOut_ShowChar)));
        Cash_SE_AudioSystem();
        mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
        fadeInOut_White_cash = ((FadeInOut_White) mainCamera_cash.GetComponent(typeof(FadeInOut_White)));
        player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
        audioSource_Player_cash = ((UnityEngine.AudioSource) voiceSystem_Player_Obj_cash.GetComponent(typeof(UnityEngine.AudioSource)));
        charChange_Voice_DB_cash = ((n_CharChange_Voice_DB) charChange_Voice_DB_Prefab.GetComponent(typeof(n_CharChange_Voice_DB)));
        charChange_PlayerManage_cash =
            ((n_CharChange_PlayerManage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage)));
        // The menu opens only if Player_Manage's n_CharChange_PlayerManage has
        // charChangeMenu_Open_flg set; otherwise OnGUI draws neither the title nor the list.
        if (charChange_PlayerManage_cash.charChangeMenu_Open_flg) StartCoroutine_Auto(CharChange_MenuOpen());
    }

    /// <summary>
    /// Enables the preview camera, turns on the title and the interactive panel, then starts a
    /// white fade-in. whiteFade_flg stays true for 2.2 seconds before it is cleared.
    /// </summary>
    public virtual IEnumerator CharChange_MenuOpen()
    {
        ((Camera) GameObject.FindGameObjectWithTag("CharShow_Camera").GetComponent(typeof(Camera))).enabled = true;
        charAlt_Title_flg = true;
        charChange_copy_flg = true;
        fadeInOut_White_cash.whiteFade_flg = true;
        fadeInOut_White_cash.fadeIn_White();
        yield return new WaitForSeconds(2.2f);
        fadeInOut_White_cash.whiteFade_flg = false;
    }

    /// <summary>
    /// Puts the list back at its top.
    /// </summary>
    public virtual void Init_questRequest_scrollPosition()
    {
        questRequest_scrollPosition = Vector2.zero;
    }

    /// <summary>
    /// Replaces the preview with dress 0 of the given character. It destroys the first object
    /// tagged CharShow_Model, instantiates the prefab at the centre marker's position and rotation,
    /// applies a fixed height for two characters, re-caches the Animation and switches rotation on.
    /// </summary>
    public virtual void ShowModel_GenerateDestroy(int char_No_copy)
    {
        // Only one CharShow_Model object is looked up and destroyed per call; if none exists, the
        // spawn goes ahead anyway.
        if (GameObject.FindGameObjectWithTag("CharShow_Model"))
            ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("CharShow_Model").GetComponent(typeof(n_DestroyGameObgect)))
                .DestroyGameObject();
        // char_No_copy must be a valid index into showChar_DataBase, and its modelDress must have
        // at least one entry.
        charShow_Model_Bullet =
            ((GameObject)
             UnityEngine.Object.Instantiate(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].modelDress[0],
                                 charShow_CenterPosition_cash.transform.position, charShow_CenterPosition_cash.transform.rotation));
        //Correct Character Height 0428
        if (char_No_copy == 9)
        {
            // Only y is overwritten; x and z stay at the centre marker. For example, character 9
            // ends up at y -1.93 and character 7 at y -2.03, while every other index keeps the
            // marker's height.
            float correct_y = -1.93f;
            Vector3 temp_Position = charShow_Model_Bullet.transform.position;
            temp_Position.y = correct_y;
            charShow_Model_Bullet.transform.position = temp_Position;
        }
        else if (char_No_copy == 7)
        {
            float correct_y = -2.03f;
            Vector3 temp_Position = charShow_Model_Bullet.transform.position;
            temp_Position.y = correct_y;
            charShow_Model_Bullet.transform.position = temp_Position;
        }

        // Re-fetched from the new instance, because the previous model and its Animation were just
        // destroyed.
        _animation =
            ((UnityEngine.Animation) charShow_Model_Bullet.GetComponent(typeof (UnityEngine.Animation)));
        ((n_Rotate_ShowChar) charShow_Model_Bullet.GetComponent(typeof(n_Rotate_ShowChar))).rotate_flg = true; //0228
    }

    /// <summary>
    /// Same as ShowModel_GenerateDestroy but spawns modelDress[dress_No_copy]. Here only character
    /// 9 gets a fixed height; the dress buttons refuse characters 6, 7 and 8, so character 7 does
    /// not reach this path from them.
    /// </summary>
    public virtual void ShowModel_GenerateDestroy_DressChange(int char_No_copy, int dress_No_copy)
    {
        if (GameObject.FindGameObjectWithTag("CharShow_Model"))
            ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("CharShow_Model").GetComponent(typeof(n_DestroyGameObgect)))
                .DestroyGameObject();
        // dress_No_copy must be inside the character's modelDress array. ControllButtons keeps it
        // within 0 to 5, or 0 to 4 for char_No 1.
        charShow_Model_Bullet =
            ((GameObject)
             UnityEngine.Object.Instantiate(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].modelDress[dress_No_copy],
                                 charShow_CenterPosition_cash.transform.position, charShow_CenterPosition_cash.transform.rotation));
        //Correct Character Height 0428
        if (char_No_copy == 9)
        {
            float correct_y = -1.93f;
            Vector3 temp_Position = charShow_Model_Bullet.transform.position;
            temp_Position.y = correct_y;
            charShow_Model_Bullet.transform.position = temp_Position;
        }

        _animation =
            ((UnityEngine.Animation) charShow_Model_Bullet.GetComponent(typeof (UnityEngine.Animation)));
        ((n_Rotate_ShowChar) charShow_Model_Bullet.GetComponent(typeof(n_Rotate_ShowChar))).rotate_flg = true; //0228
    }

    /// <summary>
    /// Draws the pose panel and plays a clip from showAnimation on the current preview. The group
    /// is anchored from the right edge: with a screen width of 1280 and animButtonGr_x of 300, it
    /// starts at x 980. Before playing, every pose sets the model's y to a fixed value for certain
    /// characters; characters not listed keep whatever height they last had.
    /// </summary>
    public virtual void AnimButton_Process(int char_No_copy)
    {
        // Pose1 to Pose6 form one else-if chain, so in an event where one of them returns true,
        // the later ones in the chain are not drawn. Pose7 and Pose8 are separate ifs that are not
        // drawn for character 9. Other characters therefore need eight showAnimation entries, and
        // character 9 needs at least six.
        GUI.BeginGroup(new Rect(Screen.width - animButtonGr_x, animButtonGr_y, animButtonGr_width, animButtonGr_height));
        GUI.DrawTexture(new Rect(animButtonBK_x, animButtonBK_y, animButtonBK_width, animButtonBK_height), animButtonBK_Texture);
        //View Animation
        //Pose1
        if (GUI.Button(new Rect(animButton0_x, animButton0_y, animButton0_width, animButton0_height), "Pose1"))
        {
            // Characters 2 to 5 drop to -1.831174, 9 to -1.93 and 7 to -2.03, the same heights
            // ShowModel_GenerateDestroy uses for 9 and 7.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 3 || char_No_copy == 4 || char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.93f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -2.03f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            // The clip is played by name, so showAnimation[0] must name a clip present on the
            // spawned model's Animation.
            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[0].name);
        }
        //Pose2
        else if (GUI.Button(new Rect(animButton1_x, animButton1_y, animButton1_width, animButton1_height), "Pose2"))
        {
            // For Pose2, characters 9 and 7 sit higher than at spawn (-1.74 and -1.92), while 2 to
            // 5 stay at -1.831174.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 3 || char_No_copy == 4 || char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.74f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[1].name);
        }
        //Pose3
        else if (GUI.Button(new Rect(animButton2_x, animButton2_y, animButton2_width, animButton2_height), "Pose3"))
        {
            // Pose3 splits the group: 2 and 4 rise to -1.33, while 3 and 5 stay at -1.831174.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 4)
            {
                float correct_y = -1.33f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 3 || char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.74f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[2].name);
        }
        //Pose4
        else if (GUI.Button(new Rect(animButton3_x, animButton3_y, animButton3_width, animButton3_height), "Pose4"))
        {
            // Pose4 raises 2, 3 and 4 to -1.32 and leaves 5 at -1.831174.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 3 || char_No_copy == 4)
            {
                float correct_y = -1.32f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.74f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[3].name);
        }
        //Pose5
        else if (GUI.Button(new Rect(animButton4_x, animButton4_y, animButton4_width, animButton4_height), "Pose5"))
        {
            // Pose5 raises only 3 to -1.32; 2, 4 and 5 go to -1.831174, and 9 returns to its spawn
            // height -1.93.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 3)
            {
                float correct_y = -1.32f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 2 || char_No_copy == 4 || char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.93f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[4].name);
        }
        //Pose6
        else if (GUI.Button(new Rect(animButton5_x, animButton5_y, animButton5_width, animButton5_height), "Pose6"))
        {
            // Pose6 uses the same split as Pose3, but with -1.32 in place of -1.33 for characters
            // 2 and 4.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 4)
            {
                float correct_y = -1.32f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 3 || char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 9)
            {
                float correct_y = -1.93f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[5].name);
        }
        //Pose7
        if (char_No_copy != 9 && GUI.Button(new Rect(animButton6_x, animButton6_y, animButton6_width, animButton6_height), "Pose7"))
        {
            // Reached only when char_No_copy is not 9, because the condition short-circuits before
            // the button is drawn. Characters 2 to 5 go to -1.32 and 7 to -1.91.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 3 || char_No_copy == 4 || char_No_copy == 5)
            {
                float correct_y = -1.32f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.91f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[6].name);
        }
        //Pose8
        if (char_No_copy != 9 && GUI.Button(new Rect(animButton7_x, animButton7_y, animButton7_width, animButton7_height), "Pose8"))
        {
            // Pose8 puts 2, 3 and 4 at -1.32, 5 at -1.831174 and 7 at -1.92.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            //Correct Character Height 0428
            if (char_No_copy == 2 || char_No_copy == 3 || char_No_copy == 4)
            {
                float correct_y = -1.32f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 5)
            {
                float correct_y = -1.831174f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }
            else if (char_No_copy == 7)
            {
                float correct_y = -1.92f;
                Vector3 temp_Position = charShow_Model_Bullet.transform.position;
                temp_Position.y = correct_y;
                charShow_Model_Bullet.transform.position = temp_Position;
            }

            _animation.Play(charChangeShow_DressDataBase.showChar_DataBase[char_No_copy].showAnimation[7].name);
        }
        // Closes the group opened at the top; each BeginGroup must be matched, or the following
        // IMGUI layout is offset.
        GUI.EndGroup();
    }

    /// <summary>
    /// Draws two groups of three styled buttons. Right side: zoom in, next dress, rotate on. Left
    /// side: zoom out, previous dress, and stop, which halts rotation and both zoom directions. The
    /// zoom buttons only set flags on n_Zoom_InOut_ShowChar, always clearing the opposite flag so
    /// that only one direction is set.
    /// </summary>
    public virtual void ControllButtons()
    {
        // Right
        GUI.BeginGroup(new Rect(R_ButtonGr_x, R_ButtonGr_y, R_ButtonGr_width, R_ButtonGr_height));
        // The button has an empty caption; its look comes from the named skin style in
        // charChenge_GUISkin.
        if (GUI.Button(new Rect(R_ZoomBu_x, R_ZoomBu_y, R_ZoomBu_width, R_ZoomBu_height), string.Empty, "ZoomButton"))
        {
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            zoom_InOut_ShowChar_cash.zoom_Out_flg = false;
            zoom_InOut_ShowChar_cash.zoom_In_flg = true;
        }
        if (GUI.Button(new Rect(R_DressBu_x, R_DressBu_y, R_DressBu_width, R_DressBu_height), string.Empty, "Dress_R_Button"))
        {
            //♀ブルマと、スレンダーは例外
            if (char_No != 6 && char_No != 7 && char_No != 8)
            {
                // Characters 6, 7 and 8 cannot change dress and get the prohibition sound instead.
                // For the others the index wraps: character 1 cycles 0 to 4, and the rest cycle 0
                // to 5. For example, character 2 at dress 5 steps to 6, which wraps to 0.
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision); //※0313 onで再生処理
                dress_No++;
                // Both checks use the already incremented value, so character 1 at dress 4 becomes
                // 5 and then 0 before the spawn.
                if ((char_No == 1) && (dress_No >= 5)) dress_No = 0;
                if ((char_No != 1) && (dress_No >= 6)) dress_No = 0;
                ShowModel_GenerateDestroy_DressChange(char_No, dress_No);
            }
            else
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.prohibition);
            }
        }
        if (GUI.Button(new Rect(R_RotateBu_x, R_RotateBu_y, R_RotateBu_width, R_RotateBu_height), string.Empty, "Rotate_Button"))
        {
            // Turns rotation back on for the current preview only; a later spawn switches it on
            // again regardless.
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            ((n_Rotate_ShowChar) charShow_Model_Bullet.GetComponent(typeof(n_Rotate_ShowChar))).rotate_flg = true; //0228
        }
        GUI.EndGroup();
        //Left
        GUI.BeginGroup(new Rect(L_ButtonGr_x, L_ButtonGr_y, L_ButtonGr_width, L_ButtonGr_height));
        if (GUI.Button(new Rect(L_ZoomBu_x, L_ZoomBu_y, L_ZoomBu_width, L_ZoomBu_height), string.Empty, "SmallButton"))
        {
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
            zoom_InOut_ShowChar_cash.zoom_In_flg = false;
            zoom_InOut_ShowChar_cash.zoom_Out_flg = true;
        }
        if (GUI.Button(new Rect(L_DressBu_x, L_DressBu_y, L_DressBu_width, L_DressBu_height), string.Empty, "Dress_L_Button"))
        {
            //♀ブルマと、スレンダーは例外
            if (char_No != 6 && char_No != 7 && char_No != 8)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision); //※0313 onで再生処理
                // Backward wrap mirrors the forward one. Character 1 at dress 0 becomes -1 and
                // then 4; any other character becomes 5.
                dress_No--;
                if ((char_No == 1) && (dress_No < 0)) dress_No = 4;
                if ((char_No != 1) && (dress_No < 0)) dress_No = 5;
                ShowModel_GenerateDestroy_DressChange(char_No, dress_No);
            }
            else
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.prohibition);
            }
        }
        // Stop plays the cancel sound and clears both zoom flags as well as rotation, freezing the
        // camera at its current size.
        if (GUI.Button(new Rect(L_RotateBu_x, L_RotateBu_y, L_RotateBu_width, L_RotateBu_height), string.Empty, "Stop_Button"))
        {
            pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
            ((n_Rotate_ShowChar) charShow_Model_Bullet.GetComponent(typeof(n_Rotate_ShowChar))).rotate_flg = false; //0228
            zoom_InOut_ShowChar_cash.zoom_Out_flg = false;
            zoom_InOut_ShowChar_cash.zoom_In_flg = false;
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// Clears both zoom flags and sets the preview camera's orthographic size to 0.63. Each list
    /// click calls it, so every newly chosen character starts at the same framing.
    /// </summary>
    public virtual void Init_ZoomCamera()
    {
        zoom_InOut_ShowChar_cash.zoom_Out_flg = false;
        zoom_InOut_ShowChar_cash.zoom_In_flg = false;
        charShow_CameraClass_cash.orthographicSize = 0.63f;
    }

    /// <summary>
    /// Plays the cancel sound and starts a white fade-out, then waits one second. Afterwards it
    /// sets the return flag and a spawn number of -10 on both Player_Manage and Player, swaps the
    /// preview camera for the main one and loads the Home_Area_1 scene.
    /// </summary>
    public virtual IEnumerator CloseButton_New()
    {
        pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
        fadeInOut_White_cash.fadeOut_White();
        yield return new WaitForSeconds(1f);
        ((n_FreeBattle_Setting) player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting))).FBAfter_Return_FB1st_flg = true;
        ((n_Scene_Field_Manage) player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
        ((n_Scene_Field_Manage) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_Scene_Field_Manage))).
            SceneField_PlayerSpawn_No = -10;
        ((Camera) GameObject.FindGameObjectWithTag("CharShow_Camera").GetComponent(typeof(Camera))).enabled = false;
        ((Camera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera))).enabled = true;
        Application.LoadLevel("Home_Area_1");
    }

    /// <summary>
    /// Confirmation panel for unlocking the selected character. YES needs at least 50 battle
    /// points: with 120 points it marks charChange_Manage[char_No] true and leaves 70, while with
    /// 49 it closes this panel and opens the shortage notice. The current point total is shown at
    /// the bottom.
    /// </summary>
    public virtual void CharRelease_ComfirmMenu()
    {
        GUI.BeginGroup(new Rect(releaseComfirmGr_x, releaseComfirmGr_y, releaseComfirmGr_width, releaseComfirmGr_height));
        GUI.DrawTexture(new Rect(releaseComfirmBK_x, releaseComfirmBK_y, releaseComfirmBK_width, releaseComfirmBK_height), releaseComfirm_BK);
        GUI.Label(new Rect(releaseString1_x, releaseString1_y, releaseString1_width, releaseString1_height), FB_PointUse[lang_Set_No_copy],
                  "StyleRelease_String");
        GUI.Label(new Rect(releaseString2_x, releaseString2_y, releaseString2_width, releaseString2_height), CanYouUseChar[lang_Set_No_copy],
                  "StyleRelease_String");
        if (GUI.Button(new Rect(releaseYES_x, releaseYES_y, releaseYES_width, releaseYES_height), "YES", "StyleChangeButton_YesNo_After"))
        {
            // The check is >= 50, so exactly 50 points still unlocks and leaves 0.
            if (player_Status_Manage_cash.battlePoint >= 50 && !charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.qRankUp);
                releaseComfirm_Menu_flg = false;
                // The unlock flag is set before the points are deducted. On the next frame OnGUI
                // asks JudgeChar_Available again for this char_No.
                charChange_Manage_cash.charChange_Manage[char_No] = true;
                player_Status_Manage_cash.battlePoint = player_Status_Manage_cash.battlePoint - 50;
            }
            else
            {
                if (!charChange_Btn_flg)
                {
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.prohibition);
                    charReleaseMenu_Shortage_flg = true;
                    releaseComfirm_Menu_flg = false;
                }
            }
        }
        if (GUI.Button(new Rect(releaseNO_x, releaseNO_y, releaseNO_width, releaseNO_height), "NO", "StyleChangeButton_YesNo_After"))
        {
            if (!charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
                releaseComfirm_Menu_flg = false;
            }
        }
        GUI.Box(new Rect(FBPointBK_x, FBPointBK_y, FBPointBK_width, FBPointBK_height), string.Empty);
        // Builds the text as the localized prefix followed by the point total, using the Boo
        // runtime's string addition.
        GUI.Label(new Rect(FBPoint_x, FBPoint_y, FBPoint_width, FBPoint_height),
                  RuntimeServices.op_Addition(CurrentFBP[lang_Set_No_copy], player_Status_Manage_cash.battlePoint.ToString()),
                  "charRelease_String_FBP");
        GUI.EndGroup();
    }

    /// <summary>
    /// Uses the same group and background as the confirmation. OK only clears the shortage flag,
    /// after which OnGUI falls back to the Release/Cancel panel because both overlay flags are
    /// false.
    /// </summary>
    public virtual void CharRelease_FBP_Shortage()
    {
        GUI.BeginGroup(new Rect(releaseComfirmGr_x, releaseComfirmGr_y, releaseComfirmGr_width, releaseComfirmGr_height));
        GUI.DrawTexture(new Rect(releaseComfirmBK_x, releaseComfirmBK_y, releaseComfirmBK_width, releaseComfirmBK_height), releaseComfirm_BK);
        GUI.Label(new Rect(shortageString_x, shortageString_y, shortageString_width, shortageString_height), ShortageFBP[lang_Set_No_copy],
                  "StyleRelease_String");
        if (GUI.Button(new Rect(ok_x, ok_y, ok_width, ok_height), string.Empty, "TeleportConfirm"))
        {
            if (!charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                charReleaseMenu_Shortage_flg = false;
            }
        }
        // The "o k" text is drawn as a separate label offset by ok_dx and ok_dy, because the OK
        // button itself has an empty caption.
        GUI.Label(new Rect(ok_x + ok_dx, ok_y + ok_dy, ok_width, ok_height), "o k", "FreeBattle_NEXT");
        GUI.Box(new Rect(FBPointBK_x, FBPointBK_y, FBPointBK_width, FBPointBK_height), string.Empty);
        GUI.Label(new Rect(FBPoint_x, FBPoint_y, FBPoint_width, FBPoint_height),
                  RuntimeServices.op_Addition(CurrentFBP[lang_Set_No_copy], player_Status_Manage_cash.battlePoint.ToString()),
                  "charRelease_String_FBP");
        GUI.EndGroup();
    }

    /// <summary>
    /// Base panel for a locked character. Release opens the spend-points confirmation; Cancel sets
    /// char_No and dress_No to -10, which hides the pose, control and confirm panels. The preview
    /// model and the list highlight stay in place.
    /// </summary>
    public virtual void Character_Release()
    {
        GUI.BeginGroup(new Rect(comfirmGr_x, comfirmGr_y, comfirmGr_width, comfirmGr_height));
        GUI.DrawTexture(new Rect(comfirmBK_x, comfirmBK_y, comfirmBK_width, comfirmBK_height), comfirm_BK_Befo);
        if (GUI.Button(new Rect(changeYES_x, changeYES_y, changeYES_width, changeYES_height), Release[lang_Set_No_copy]))
        {
            if (!charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.qRankUp);
                releaseComfirm_Menu_flg = true;
            }
        }
        if (GUI.Button(new Rect(changeNO_x, changeNO_y, changeNO_width, changeNO_height), Cancel[lang_Set_No_copy]))
        {
            if (!charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
                // With char_No at -10, OnGUI's char_No >= 0 check skips all side panels from the
                // next pass on.
                char_No = -10;
                dress_No = -10;
            }
        }
        GUI.EndGroup();
    }

    /// <summary>
    /// OnGUI starts this coroutine on every pass while the selected character is unlocked.
    /// StartCoroutine runs the body up to its first yield at once, so the buttons are drawn inside
    /// OnGUI. When changeChar_flg is false, the body ends there without yielding.
    /// </summary>
    public virtual IEnumerator Character_Alternate_New()
    {
        GUI.BeginGroup(new Rect(comfirmGr_x, comfirmGr_y, comfirmGr_width, comfirmGr_height));
        GUI.DrawTexture(new Rect(comfirmBK_x, comfirmBK_y, comfirmBK_width, comfirmBK_height), comfirm_BK);
        // The change button sets charChange_Btn_flg first, so repeated clicks and all other
        // buttons are ignored from then on.
        if (GUI.Button(new Rect(changeYES_x, changeYES_y, changeYES_width, changeYES_height), disp_Change[lang_Set_No_copy]))
        {
            if (!charChange_Btn_flg)
            {
                charChange_Btn_flg = true;
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
                changeChar_flg = true;
            }
        }
        // Cancel clears the selection exactly as in Character_Release; it is ignored once a change
        // has begun.
        if (GUI.Button(new Rect(changeNO_x, changeNO_y, changeNO_width, changeNO_height), Cancel[lang_Set_No_copy]))
        {
            if (!charChange_Btn_flg)
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
                char_No = -10;
                dress_No = -10;
            }
        }
        GUI.EndGroup();
        // Reached in the same call that handled the click. After this point the coroutine resumes
        // on later frames, outside OnGUI.
        if (changeChar_flg)
        {
            // Cleared before the first yield so that the many coroutines started on later OnGUI
            // passes skip this sequence.
            changeChar_flg = false;
            //Voice Announce
            int voice_No = new int();
            // The int overload of Random.Range excludes the upper bound, so a table of 3 clips
            // gives 0, 1 or 2. Each character's vo_CharChange needs at least one clip.
            voice_No = (int) (UnityEngine.Random.Range(0, charChange_Voice_DB_cash.Char_Change_Voice_DB[char_No].vo_CharChange.Length));
            audioSource_Player_cash.clip = charChange_Voice_DB_cash.Char_Change_Voice_DB[char_No].vo_CharChange[voice_No];
            audioSource_Player_cash.Play();
            // Waits 1.5 seconds for the voice line, then another second after the main-camera
            // fade-out starts, before the scene switch.
            yield return new WaitForSeconds(1.5f);
            ((FadeInOut) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(FadeInOut))).fadeOut();
            yield return new WaitForSeconds(1.0f);
            ((n_CharChange_PlayerManage) player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage))).charChange_flg = true;
            ((n_Scene_Field_Manage) player_Manage_cash.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = -10;
            // Each tagged object is destroyed through its n_DestroyGameObgect only if one exists;
            // the lookups return only the first object with that tag.
            if (GameObject.FindGameObjectWithTag("AtkVoice_Prefab"))
                ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect)))
                    .DestroyGameObject();
            if (GameObject.FindGameObjectWithTag("MgVoice_Prefab"))
                ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect)))
                    .DestroyGameObject();
            if (GameObject.FindGameObjectWithTag("CharDB"))
                ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_DestroyGameObgect)))
                    .DestroyGameObject();
            if (GameObject.FindGameObjectWithTag("SaberMaterial_DB"))
                ((n_DestroyGameObgect) GameObject.FindGameObjectWithTag("SaberMaterial_DB").GetComponent(typeof(n_DestroyGameObgect)))
                    .DestroyGameObject();
            // Chooses the scene by char_No. The branches are not in numeric order, but each index
            // from 0 to 9 maps to one scene; any other value loads nothing.
            if (char_No == 0)
                Application.LoadLevel("CharChange_Rifia");
            else if (char_No == 1)
                Application.LoadLevel("CharChange_Arwin");
            else if (char_No == 2)
                Application.LoadLevel("CharChange_Yulia");
            else if (char_No == 4)
                Application.LoadLevel("CharChange_Shelia");
            else if (char_No == 5)
                Application.LoadLevel("CharChange_Kairu");
            else if (char_No == 6)
                Application.LoadLevel("CharChange_Mito");
            else if (char_No == 3)
                Application.LoadLevel("CharChange_Yumiru");
            else if (char_No == 9)
                Application.LoadLevel("CharChange_Yuifan");
            else if (char_No == 7)
                Application.LoadLevel("CharChange_Valdos");
            else if (char_No == 8)
                Application.LoadLevel("CharChange_Reia");
        }
    }

    public virtual void OnGUI()
    {
        // The skin is applied only when assigned, so without it the default IMGUI skin and its
        // styles are used.
        if (charChenge_GUISkin) GUI.skin = charChenge_GUISkin; //For Advanced Font
        // SmoothDamp is fed the previous frame's y, and the result is written straight back to
        // shopItemTitle_Gr_y.
        float shopItemTitle_Gr_y_copy = shopItemTitle_Gr_y;
        // While the title is on, its group damps toward y 3 with a smooth time of 0.3 and a
        // maximum speed of 1300. Once it is off, it damps back to -200 for one second after the
        // last stamp and is then no longer drawn.
        if (charAlt_Title_flg)
        {
            shopItemTitle_Gr_y = Mathf.SmoothDamp(shopItemTitle_Gr_y_copy, 3, ref verocityHomeMenuTitle.y, 0.3f, 1300);
            GUI.BeginGroup(
                new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
            GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
            GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_CharChange[lang_Set_No_copy],
                      "HomeMenu_Title");
            GUI.EndGroup();
            // The time is stamped every frame while the title is on; the retract branch measures
            // its one second from the last such stamp.
            homeMenuTitle_RemainingTime = Time.time;
        }
        else if (!((homeMenuTitle_RemainingTime + 1f) <= Time.time))
        {
            shopItemTitle_Gr_y = Mathf.SmoothDamp(shopItemTitle_Gr_y_copy, -200, ref verocityHomeMenuTitle.y, 0.3f, 1300);
            GUI.BeginGroup(
                new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));
            GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), string.Empty);
            GUI.Label(new Rect(homeMenu_Title_x, homeMenu_Title_y, homeMenu_Title_width, homeMenu_Title_height), title_CharChange[lang_Set_No_copy],
                      "HomeMenu_Title");
            GUI.EndGroup();
        }
        // Copied every frame, so any other value written to currentQuestRequestDisp_x is
        // overwritten here.
        currentQuestRequestDisp_x = questRequestDisp_x;
        if (charChange_copy_flg)
        {
            // The list background reuses the pose panel texture.
            GUI.DrawTexture(new Rect(charSelectBk_x, charSelectBk_y, charSelectBk_width, charSelectBk_height), animButtonBK_Texture);
            // Close sets charChange_Btn_flg and starts CloseButton_New once; later clicks are
            // ignored by that flag.
            if (GUI.Button(new Rect(chraSelectClose_x, chraSelectClose_y, chraSelectClose_width, chraSelectClose_height), "X",
                           "CloseButton_Style"))
            {
                if (!charChange_Btn_flg)
                {
                    charChange_Btn_flg = true;
                    StartCoroutine_Auto(CloseButton_New());
                }
            }
            // The content rectangle is 100 narrower than the view and taller by
            // qR_scrollPos_Height. With a view height of 400 and an extra 450, there are 850 units
            // of content to scroll.
            questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width,
                                                                       questRequestDisp_height), questRequest_scrollPosition,
                                                              new Rect(0f, 0f, questRequestDisp_width - 100,
                                                                       questRequestDisp_height + qR_scrollPos_Height));
            // guild_id is read from the Player object on every frame the panel is drawn.
            currentSelectChar_id = ((n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).guild_id;
            //in View
            if (buttonColor_CharSelect[0])
                GUI.DrawTexture(new Rect(char1_x, char1_y, char1_width, char1_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char1_x, char1_y, char1_width, char1_height), qR_Bk_ButtonFal);
            // Each list entry draws the highlight or plain texture first and then a button with
            // the same rectangle on top. The texture underneath therefore shows the selection.
            if (GUI.Button(new Rect(char1_x, char1_y, char1_width, char1_height), disp_Rifia[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    // The select sound plays only when the entry was not already highlighted;
                    // clicking the same entry again is silent but still respawns the preview.
                    if (!buttonColor_CharSelect[0]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    // Every entry resets the zoom, sets char_No, highlights itself, requests a
                    // respawn, sets the dress back to 0 and closes both overlay panels. This keeps
                    // a half-finished unlock dialog from carrying over to another character.
                    Init_ZoomCamera();
                    char_No = 0;
                    buttonColor_CharSelect[0] = true;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[1])
                GUI.DrawTexture(new Rect(char2_x, char2_y, char2_width, char2_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char2_x, char2_y, char2_width, char2_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char2_x, char2_y, char2_width, char2_height), disp_Arwin[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 1;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = true;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    // Unlike the first entry, the entries from here on also write a fixed
                    // charSelect_id.
                    charSelect_id = 1;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[2])
                GUI.DrawTexture(new Rect(char3_x, char3_y, char3_width, char3_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char3_x, char3_y, char3_width, char3_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char3_x, char3_y, char3_width, char3_height), disp_Yulia[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 2;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = true;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 11;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            // List position and char_No differ from here on. The ten positions map in order to
            // char_No 0, 1, 2, 4, 5, 6, 3, 9, 7, 8.
            if (buttonColor_CharSelect[3])
                GUI.DrawTexture(new Rect(char4_x, char4_y, char4_width, char4_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char4_x, char4_y, char4_width, char4_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char4_x, char4_y, char4_width, char4_height), disp_Shelia[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 4;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = true;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 23;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[4])
                GUI.DrawTexture(new Rect(char5_x, char5_y, char5_width, char5_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char5_x, char5_y, char5_width, char5_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char5_x, char5_y, char5_width, char5_height), disp_Kairu[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 5;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = true;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 29;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[5])
                GUI.DrawTexture(new Rect(char6_x, char6_y, char6_width, char6_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char6_x, char6_y, char6_width, char6_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char6_x, char6_y, char6_width, char6_height), disp_Mito[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 6;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = true;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 41;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[6])
                GUI.DrawTexture(new Rect(char7_x, char7_y, char7_width, char7_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char7_x, char7_y, char7_width, char7_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char7_x, char7_y, char7_width, char7_height), disp_Yumiru[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[6]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    // The seventh list position selects char_No 3, although it is highlighted
                    // through buttonColor_CharSelect[6].
                    char_No = 3;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = true;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 17;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[7])
                GUI.DrawTexture(new Rect(char8_x, char8_y, char8_width, char8_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char8_x, char8_y, char8_width, char8_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char8_x, char8_y, char8_width, char8_height), disp_Yuifan[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[7]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    // The eighth position selects char_No 9, the character whose Pose7 and Pose8
                    // buttons are hidden.
                    char_No = 9;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = true;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 35;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[8])
                GUI.DrawTexture(new Rect(char9_x, char9_y, char9_width, char9_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char9_x, char9_y, char9_width, char9_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char9_x, char9_y, char9_width, char9_height), disp_Valdos[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[8]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 7;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = true;
                    buttonColor_CharSelect[9] = false;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 42;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }
            if (buttonColor_CharSelect[9])
                GUI.DrawTexture(new Rect(char10_x, char10_y, char10_width, char10_height), qR_Bk_ButtonTru);
            else
                GUI.DrawTexture(new Rect(char10_x, char10_y, char10_width, char10_height), qR_Bk_ButtonFal);
            if (GUI.Button(new Rect(char10_x, char10_y, char10_width, char10_height), disp_Reia[lang_Set_No_copy], "comfirmMaterial"))
            {
                if (!charChange_Btn_flg)
                {
                    if (!buttonColor_CharSelect[9]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
                    Init_ZoomCamera();
                    char_No = 8;
                    buttonColor_CharSelect[0] = false;
                    buttonColor_CharSelect[1] = false;
                    buttonColor_CharSelect[2] = false;
                    buttonColor_CharSelect[3] = false;
                    buttonColor_CharSelect[4] = false;
                    buttonColor_CharSelect[5] = false;
                    buttonColor_CharSelect[6] = false;
                    buttonColor_CharSelect[7] = false;
                    buttonColor_CharSelect[8] = false;
                    buttonColor_CharSelect[9] = true;
                    charGenerateDestroy_flg = true;
                    dress_No = 0;
                    charSelect_id = 43;
                    releaseComfirm_Menu_flg = false;
                    charReleaseMenu_Shortage_flg = false;
                }
            }

            // Closes the scroll view; the model spawn and the side panels below are drawn outside
            // the scrolled area.
            GUI.EndScrollView();
            //Generate Character for Show Model
            if (charGenerateDestroy_flg)
            {
                // The flag is cleared before spawning, so only one model is created per click.
                charGenerateDestroy_flg = false;
                ShowModel_GenerateDestroy(char_No);
            }

            // Side panels appear only with a valid selection. The base panel is drawn only while
            // neither overlay is open, and the overlays are drawn on top afterwards.
            if (char_No >= 0)
            {
                AnimButton_Process(char_No);
                ControllButtons();
                // JudgeChar_Available decides which base panel to show: Release/Cancel for a
                // locked character, and the change panel for an unlocked one.
                bool judge_char = charChange_Manage_cash.JudgeChar_Available(char_No);
                if (!judge_char && !releaseComfirm_Menu_flg && !charReleaseMenu_Shortage_flg)
                {
                    Character_Release();
                }
                else if (judge_char && !releaseComfirm_Menu_flg && !charReleaseMenu_Shortage_flg)
                {
                    // A new coroutine starts on every OnGUI pass. Each one returns at once unless
                    // changeChar_flg was set during that pass.
                    StartCoroutine_Auto(Character_Alternate_New());
                }

                // At most one of these two flags is true after any handler in this class runs,
                // since each handler that sets one clears the other.
                if (releaseComfirm_Menu_flg) CharRelease_ComfirmMenu();
                if (charReleaseMenu_Shortage_flg) CharRelease_FBP_Shortage();
            }
            // Stamped every frame the interactive panel is drawn; the fallback branch below uses
            // it.
            charSelect_RemainingTime = Time.time;
        }
        else if (!((charSelect_RemainingTime + 1f) <= Time.time))
        {
            // For one second after closing, a plain copy of the list is drawn inside a group
            // positioned by charSelectGr_x, which Start sets to -600. Its button results are
            // ignored, so nothing can be selected there.
            GUI.BeginGroup(new Rect(charSelectGr_x, charSelectGr_y, charSelectGr_width, charSelectGr_height));
            GUI.Box(new Rect(charSelectBk_x, charSelectBk_y, charSelectBk_width, charSelectBk_height), string.Empty);
            if (GUI.Button(new Rect(chraSelectClose_x, chraSelectClose_y, chraSelectClose_width, chraSelectClose_height), "X"))
            {
            }
            GUI.Button(new Rect(char1_x, char1_y, char1_width, char1_height), disp_Rifia[lang_Set_No_copy]);
            GUI.Button(new Rect(char2_x, char2_y, char2_width, char2_height), disp_Arwin[lang_Set_No_copy]);
            GUI.Button(new Rect(char3_x, char3_y, char3_width, char3_height), disp_Yulia[lang_Set_No_copy]);
            GUI.Button(new Rect(char4_x, char4_y, char4_width, char4_height), disp_Shelia[lang_Set_No_copy]);
            GUI.Button(new Rect(char5_x, char5_y, char5_width, char5_height), disp_Kairu[lang_Set_No_copy]);
            GUI.Button(new Rect(char6_x, char6_y, char6_width, char6_height), disp_Mito[lang_Set_No_copy]);
            GUI.Button(new Rect(char7_x, char7_y, char7_width, char7_height), disp_Yumiru[lang_Set_No_copy]);
            GUI.Button(new Rect(char8_x, char8_y, char8_width, char8_height), disp_Yuifan[lang_Set_No_copy]);
            GUI.Button(new Rect(char9_x, char9_y, char9_width, char9_height), disp_Valdos[lang_Set_No_copy]);
            GUI.Button(new Rect(char10_x, char10_y, char10_width, char10_height), disp_Reia[lang_Set_No_copy]);
            GUI.EndGroup();
        }
    }

    /// <summary>
    /// Records the requested id and raises charChange_confirm_flg; ConfirmProcess later clears
    /// both.
    /// </summary>
    public virtual void ConfirmProcess_flg(int id)
    {
        charChange_confirm_flg = true;
        charSelect_id = id;
    }

    /// <summary>
    /// Swaps the live player for statusCorrect[id].charModel at the same position and rotation. It
    /// retargets both follow cameras and rescales HP and MP to the new character's corrections.
    /// After short waits it reselects voices, closes the home menu, restores the footstep sound and
    /// re-caches voice data, then after two seconds refreshes the minimap and re-applies equipment
    /// and style.
    /// </summary>
    public virtual IEnumerator ConfirmProcess(int id)
    {
        // id is copied but the method reads both id and id_copy; they hold the same value
        // throughout.
        int id_copy = new int();
        id_copy = id;
        //Character Data Delete
        GameObject old_Player_cash = GameObject.FindGameObjectWithTag("Player");
        // The old player's transform and footstep sound index are read before CharChage_Delete
        // runs, so the new model can reuse them.
        Transform tempPlayerTransform = ((Transform) old_Player_cash.GetComponent(typeof(UnityEngine.Transform)));
        int SE_FootSt_No_copy =
            ((ThirdPersonController) old_Player_cash.GetComponent(typeof(ThirdPersonController))).SE_FootSt_No;
        ((n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).CharChage_Delete();
        // Spawns the new model at the old transform; the Player-tag lookups after this are used to
        // reach it for the camera targets and status.
        Instantiate(statusCorrect_Prefab_cash.statusCorrect[id].charModel, tempPlayerTransform.position, tempPlayerTransform.rotation);
        //Correct Character Camera Position and Magic Status
        ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).target =
            ((Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform)));
        ((n_SpringFollowCamera_normal) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal)))
            .target = ((Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform)));
        // The mystic database on the player's n_AttackTrigger is set from the same Player_Manage
        // source that Awake uses.
        GameObject Player_cash = null;
        Player_cash = GameObject.FindGameObjectWithTag("Player");
        ((n_AttackTrigger) Player_cash.GetComponent(typeof(n_AttackTrigger))).mysticDataBase =
            ((n_Mystic_DataBase) ((n_MysticSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).
                mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase)));
        // A local with the same name hides the class field inside this method; both read the same
        // Player_Manage component.
        n_Player_Status_Manage player_Status_Manage_cash =
            (n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage));
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage))).hitPoint =
            player_Status_Manage_cash.hitPoint * player_Status_Manage_cash.base_maxHitPoint / player_Status_Manage_cash.maxHitPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .maxHitPoint = player_Status_Manage_cash.base_maxHitPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .magicPoint = player_Status_Manage_cash.magicPoint * player_Status_Manage_cash.base_maxMagicPoint /
                          player_Status_Manage_cash.maxMagicPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint;
        // HP is first brought back to the base scale, then scaled up. For example, hp 150 of max
        // 200 with base 100 becomes 75 of 100. With coefficientHP 0.2 the new max is 120, and hp
        // becomes 75 * 120 / 100 = 90. maxHitPoint must be non-zero for the first step.
        float temp_maxHitPoint = player_Status_Manage_cash.base_maxHitPoint *
                                 (1 + statusCorrect_Prefab_cash.statusCorrect[id_copy].coefficientHP);
        // Max magic is base plus a flat correction rather than a factor. For example, base 50 plus
        // 10 gives 60, and a base-scaled mp of 30 becomes 30 * 60 / 50 = 36.
        float temp_maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint +
                                   statusCorrect_Prefab_cash.statusCorrect[id_copy].correctMaxMagicPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .hitPoint = (int) (player_Status_Manage_cash.hitPoint * temp_maxHitPoint / player_Status_Manage_cash.base_maxHitPoint);
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .magicPoint = player_Status_Manage_cash.magicPoint * temp_maxMagicPoint / player_Status_Manage_cash.base_maxMagicPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .maxHitPoint = (int) temp_maxHitPoint;
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .maxMagicPoint = temp_maxMagicPoint;
        ((n_SpringFollowCamera_normal) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal)))
            .distance = statusCorrect_Prefab_cash.statusCorrect[id].correctDistance_nor;
        ((n_SpringFollowCamera_normal) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal)))
            .height = statusCorrect_Prefab_cash.statusCorrect[id].correctHeight_nor;
        ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).distance =
            statusCorrect_Prefab_cash.statusCorrect[id].correctDistance_bat;
        ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).height =
            statusCorrect_Prefab_cash.statusCorrect[id].correctHeight_bat;
        ((n_MysticSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).UnSetMystic();
        // Yields 0.02 seconds, at least one frame, before setting the voice database for id and
        // clearing the confirm state.
        yield return new WaitForSeconds(0.02f);
        //1. Set VoiceDataBase Value
        ((n_AllPlayer_Voice_DB) GameObject.FindGameObjectWithTag("AllPlayer_Voice_DB").GetComponent(typeof(n_AllPlayer_Voice_DB)))
            .SelectVoice_SetDB(id);
        // Clears the request recorded by ConfirmProcess_flg so it is not processed again.
        charChange_confirm_flg = false;
        charSelect_id = -10;
        ((n_HomeMenu_Main) GetComponent(typeof(n_HomeMenu_Main))).charChange_flg = false;
        // Puts the list back at its top for the next time the menu opens.
        Init_questRequest_scrollPosition();
        // Local reference to the Home_char object's n_HomeMenu_Main, hiding the field of the same
        // name. OnOffMenu is started here and again after the footstep restore below.
        n_HomeMenu_Main homeMenu_Main_cash =
            (n_HomeMenu_Main) GameObject.FindGameObjectWithTag("Home_char").GetComponent(typeof(n_HomeMenu_Main));
        StartCoroutine_Auto(homeMenu_Main_cash.OnOffMenu());
        // A second short wait follows before the footstep index is written to the new player.
        yield return new WaitForSeconds(0.02f);
        //[0315]Please Grace for SE footsteps
        GameObject new_Player_cash = null;
        // The saved footstep index is written to both controller components of the new model.
        new_Player_cash = GameObject.FindGameObjectWithTag("Player");
        ((ThirdPersonController) new_Player_cash.GetComponent(typeof(ThirdPersonController))).SE_FootSt_No = SE_FootSt_No_copy;
        ((n_ThirdPersonController_normal) new_Player_cash.GetComponent(typeof(n_ThirdPersonController_normal))).SE_FootSt_No =
            SE_FootSt_No_copy;
        // Voice tables are then re-cached on each component of the new player and on the status
        // manager.
        StartCoroutine_Auto(homeMenu_Main_cash.OnOffMenu());
        //キャラ変更後の再設定[NULL対策]
        //Option＆Control-Getter
        ((n_AttackTrigger) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_AttackTrigger))).VoiceData_Cash();
        ((ThirdPersonController) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ThirdPersonController))).VoiceData_Cash();
        ((n_Player_Status_Manage) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage)))
            .VoiceData_Cash();
        ((n_ChangePlayerBattleMode) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_ChangePlayerBattleMode)))
            .VoiceData_Cash();
        ((n_ThirdPersonController_normal) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_ThirdPersonController_normal)))
            .VoiceData_Cash();
        // The map system is looked up by tag and given the statusCorrect model reference as its
        // target.
        itsKGFMapSystem = ((KGFMapSystem) GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem)));
        // After two more seconds the minimap camera is toggled and n_KGF_Map_itsTarget_Set_Again
        // sets the target again.
        itsKGFMapSystem.SetTarget(statusCorrect_Prefab_cash.statusCorrect[id_copy].charModel);
        // Equipment is re-applied after this wait, and the dress system gets id_copy and
        // statusCorrect[id].selectStyle_flgNo as the last steps of the swap.
        yield return new WaitForSeconds(2.0f);
        StartCoroutine_Auto(((n_MiniMapSystem_AutoStart) GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))).
                                KGF_MapSystem_ONOFF());
        ((n_KGF_Map_itsTarget_Set_Again) GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again)))
            .KGFMap_Target_Set();
        //装備設定の再適用
        ((n_Inventory_Equip) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory_Equip))).SetValueEquip();
        ((n_DressChangeSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_DressChangeSystem)))
            .display2DTexture_id = id_copy;
        ((n_DressChangeSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_DressChangeSystem)))
            .StyleSelectButton_Set(statusCorrect_Prefab_cash.statusCorrect[id].selectStyle_flgNo);
    }
}
