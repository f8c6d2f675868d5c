/*
 * Runs a dress-change menu in Unity's immediate-mode GUI. Each OnGUI pass while
 * menu_Main_cash.menuDressChange_flg is set slides a portrait and a group of up to six style
 * buttons onto the screen; the buttons shown depend on the player's CharType. A click records the
 * previewed style in display2DTexture_id and display2DTexture_id_ModelYousoNo. From that pair the
 * code draws the portrait, the description and the stat preview in n_Inventory_Equip. A locked
 * style (styleON_flg false) can be bought for 150 battlePoint through two popups, and an unlocked
 * one is applied by the ChangeStyle coroutine, which replaces the player model and rescales HP and
 * MP. For one second after the menu closes, the GUI slides back out and resets to the current
 * style. OnGUI plays sounds through references cached in Start, so Awake and Start must have run
 * first.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ExecuteInEditMode makes Unity call Awake, Start and OnGUI in the editor as well as in play mode,
/// so the tag lookups those methods perform also run there.
/// </summary>
[System.Serializable]
[ExecuteInEditMode]
public class n_DressChangeSystem : MonoBehaviour{

	/// <summary>
	/// Every string array here holds one text per language and is read at index lang_Set_No_copy.
	/// With the default length of 2, only language numbers 0 and 1 index safely unless the
	/// inspector sets a longer array. The first two texts appear in the purchase popup and the
	/// third in the point-shortage popup.
	/// </summary>
	public string[] ForExchangeFBPoint = new string[2];
	public string[] ThisStyleReleased = new string[2];
	public string[] FBPointShortage = new string[2];

	/// <summary>
	/// Button labels for the CharType values Rifia, Awien, Mito, Valdos and Reia. Mito, Valdos and
	/// Reia only get the first button with normalStyle, and only Rifia gets resortStyle as button
	/// five. resortStyle is also the sixth-button label for Aoi, Futaba and Satomi.
	/// </summary>
	public string[] normalStyle = new string[2];
	public string[] armerStyle = new string[2];
	public string[] assaultStyle = new string[2];
	public string[] lightStyle = new string[2];
	public string[] resortStyle = new string[2];
	public string[] berserkStyle = new string[2];

	/// <summary>
	/// Labels for buttons one to five of Aoi, Futaba, Satomi and Kairu. Their sixth button uses
	/// resortStyle, or casualStyle for Kairu.
	/// </summary>
	public string[] school_Normal_Style = new string[2];
	public string[] school_W1_Style = new string[2];
	public string[] school_W2_Style = new string[2];
	public string[] school_S1_Style = new string[2];
	public string[] school_S2_Style = new string[2];

	/// <summary>
	/// Sixth-button label, used only when the player's CharType is Kairu.
	/// </summary>
	public string[] casualStyle = new string[2];

	/// <summary>
	/// Labels for buttons one to six, in order, when the player's CharType is Yuifan.
	/// </summary>
	public string[] flameStyle = new string[2];
	public string[] iceStyle = new string[2];
	public string[] windStyle = new string[2];
	public string[] groundStyle = new string[2];
	public string[] holyStyle = new string[2];
	public string[] darknessStyle = new string[2];

	/// <summary>
	/// releaseStyle titles the confirm box while the previewed style is still locked; styleChange
	/// titles it once the style is unlocked.
	/// </summary>
	public string[] releaseStyle = new string[2];
	public string[] styleChange = new string[2];
	/// <summary>
	/// Unlock flag per display2DTexture_id, set by a successful purchase in
	/// StyleRelease_ComfirmMenu. Its length comes from the inspector. It must be larger than every
	/// id that reaches the lock checks in OnGUI, because those checks index it directly with
	/// display2DTexture_id.
	/// </summary>
	public bool[] styleON_flg = new bool[0];

	// 2Dイラストに関する変数
	public n_CharDB charDB_cash;
	/// <summary>
	/// The previewed style is kept as a pair. The id selects the unlock flag in styleON_flg.
	/// ModelYousoNo indexes charDB_cash.char_DB for the portrait, the description lines, the stat
	/// preview and the model that ChangeStyle spawns. Every button click and every revert sets both
	/// values together.
	/// </summary>
	public int display2DTexture_id;
	public int display2DTexture_id_ModelYousoNo;
	/// <summary>
	/// Only the x position is animated; y, width and height are fixed layout values from the
	/// inspector.
	/// </summary>
	public float display2DTexture_x;
	public float display2DTexture_y;
	public float display2DTexture_width;
	public float display2DTexture_height;
	/// <summary>
	/// Velocity state for Mathf.SmoothDamp. Only its x component is used, and both the portrait
	/// slide and the button-group slide pass that same component by ref in the same frame.
	/// </summary>
	private Vector3 velocity_display2DTexture = Vector3.zero;
	/// <summary>
	/// Holds Time.time from the last frame the menu was open. The slide-out branch of OnGUI runs
	/// while less than one second has passed since that value.
	/// </summary>
	public float remainingTime_DressChangeMenu;

	// ボタンに関する変数
	public GUISkin customGUISkin;
	// ボタンのGroup
	public float buttonStyleGr_x;
	public float buttonStyleGr_y;
	public float buttonStyleGr_width;
	public float buttonStyleGr_height;
	// Style1ボタン
	public float buttonStyle1_x;
	public float buttonStyle1_y;
	public float buttonStyle1_width;
	public float buttonStyle1_height;
	// Style2ボタン
	public float buttonStyle2_x;
	public float buttonStyle2_y;
	public float buttonStyle2_width;
	public float buttonStyle2_height;
	// Style3ボタン
	public float buttonStyle3_x;
	public float buttonStyle3_y;
	public float buttonStyle3_width;
	public float buttonStyle3_height;
	// Style4ボタン
	public float buttonStyle4_x;
	public float buttonStyle4_y;
	public float buttonStyle4_width;
	public float buttonStyle4_height;
	// Style5ボタン
	public float buttonStyle5_x;
	public float buttonStyle5_y;
	public float buttonStyle5_width;
	public float buttonStyle5_height;
	// Style6ボタン
	public float buttonStyle6_x;
	public float buttonStyle6_y;
	public float buttonStyle6_width;
	public float buttonStyle6_height;

	/// <summary>
	/// One-hot record of which of the six buttons is selected. OnGUI draws every button in the OFF
	/// style and then redraws only the flagged one in the ON style on top. Start, each click, each
	/// NO revert and the slide-out all keep exactly one entry true.
	/// </summary>
	public bool[] selectStyleButton_flg = new bool[6];

	// ボタンの説明用テクスチャと文字
	public float explainStyleBK_x;
	public float explainStyleBK_y;
	public float explainStyleBK_width;
	public float explainStyleBK_height;
	public float explainStyle_x;
	public float explainStyle_y;
	public float explainStyle_width;
	public float explainStyle_height;

	// スタイル変更の確認Group
	public float styleChangeConfirm_BK_x;
	public float styleChangeConfirm_BK_y;
	public float styleChangeConfirm_BK_width;
	public float styleChangeConfirm_BK_height;
	public float styleChangeConfirm_x;
	/// <summary>
	/// Horizontal shift applied only to the title label of the locked-style confirm box; the
	/// unlocked title is drawn at styleChangeConfirm_x itself.
	/// </summary>
	public float delta_x;
	public float styleChangeConfirm_y;
	public float styleChangeConfirm_width;
	public float styleChangeConfirm_height;

	/// <summary>
	/// Player info. Start reads it once, and OnGUI fetches it again from the Player tag on every
	/// open frame because ChangeStyle replaces the Player-tagged object.
	/// </summary>
	public n_CharInfo charInfo_cash;

	// スタイル変更の確認 YESボタン
	public float styleChangeYES_x;
	public float styleChangeYES_y;
	public float styleChangeYES_width;
	public float styleChangeYES_height;
	// スタイル変更の確認 NOボタン
	public float styleChangeNO_x;
	public float styleChangeNO_y;
	public float styleChangeNO_width;
	public float styleChangeNO_height;

	/// <summary>
	/// Assigned inside ChangeStyle from the object tagged KGFMap_System before the minimap target
	/// is switched to the new model.
	/// </summary>
	public KGFMapSystem itsKGFMapSystem;

	public GameObject target;
	/// <summary>
	/// Effect prefabs that ChangeStyle instantiates at the player's rotation: the first two at 0.2
	/// above the player's position, the last two at 1.0 above it.
	/// </summary>
	public GameObject effect_StyleChange1;
	public GameObject effect_StyleChange2;
	public GameObject effect_StyleChange3;
	public GameObject effect_StyleChange4;

	public n_QuestManage_Player questManage_Play_cash;

	/// <summary>
	/// Set by YES in the locked confirm box. While it is set and the preview is still locked, OnGUI
	/// draws StyleRelease_ComfirmMenu after the button group.
	/// </summary>
	public bool styleReleaseMenu_flg;
	public Texture2D styleReleaseMenuTexture;

	// スタイル解放の確認Group
	public float styleReleaseGr_x;
	public float styleReleaseGr_y;
	public float styleReleaseGr_width;
	public float styleReleaseGr_height;

	// スタイル解放の確認メニュー
	public float styleReleaseMenu_x;
	public float styleReleaseMenu_y;
	public float styleReleaseMenu_width;
	public float styleReleaseMenu_height;

	// スタイル解放の説明文（１/２）
	public float releaseExplanation1_x;
	public float releaseExplanation1_y;
	public float releaseExplanation1_width;
	public float releaseExplanation1_height;

	// スタイル解放の説明文（２/２）
	public float releaseExplanation2_x;
	public float releaseExplanation2_y;
	public float releaseExplanation2_width;
	public float releaseExplanation2_height;

	// スタイル解放の確認 YESボタン
	public float releaseYES_x;
	public float releaseYES_y;
	public float releaseYES_width;
	public float releaseYES_height;
	// スタイル解放の確認 NOボタン
	public float releaseNO_x;
	public float releaseNO_y;
	public float releaseNO_width;
	public float releaseNO_height;

	/// <summary>
	/// Set when a purchase fails for lack of points. OnGUI checks it only when styleReleaseMenu_flg
	/// is false, and then shows StyleRelease_FBP_Shortage.
	/// </summary>
	public bool styleReleaseMenu_Shortage_flg;
	// ポイント不足警告文
	public float shortageExplanation_x;
	public float shortageExplanation_y;
	public float shortageExplanation_width;
	public float shortageExplanation_height;
	// ポイント不足のOKボタン
	public float ok_x;
	public float ok_y;
	public float ok_width;
	public float ok_height;
	public float ok_dx;
	public float ok_dy;

	/// <summary>
	/// Both are taken with GetComponent in Awake, so n_Menu_Main and n_Player_Status_Manage must
	/// sit on this same GameObject. The first supplies the open flag, and the second holds the
	/// battlePoint, HP and MP values that this class changes.
	/// </summary>
	public n_Menu_Main menu_Main_cash;
	public n_Player_Status_Manage player_Status_Manage_cash;

	/// <summary>
	/// Filled by VoiceData_Cash. ChangeStyle later uses audioSource_Player_cash and
	/// player_AtkVoice_DB_cash to play a random vo_StyleChange clip.
	/// </summary>
	public GameObject voiceSystem_Player_Obj_cash;
	public n_VoiceSystem_Player voiceSystem_Player_cash;
	public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
	public n_Player_MgVoice_DB player_MgVoice_DB_cash;
	public AudioSource audioSource_Player_cash;

	/// <summary>
	/// Receives the stat differences from Calcu_ChangingDress_Value, and its DisplayFigureEquipment
	/// and SetValueEquip methods are called from here.
	/// </summary>
	private n_Inventory_Equip inventory_Equip_cash;

	/// <summary>
	/// Vertical distance between description lines. Line n is drawn at explainStyle_y +
	/// kaigou_Dist*(n-1); with kaigou_Dist 20 the five lines land at offsets 0, 20, 40, 60 and 80.
	/// </summary>
	public float kaigou_Dist; // 改行距離

	/// <summary>
	/// Filled by Cash_SE_AudioSystem in Start. Every click in this menu plays one of its clips
	/// through PlayOneShot without a null check.
	/// </summary>
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/// <summary>
	/// Language index used for every localized array here and for the styleDescription arrays in
	/// char_DB.
	/// </summary>
	public int lang_Set_No_copy;

	public bool temp_battleMode_flg;

	/// <summary>
	/// Lets other components switch the language; the next OnGUI pass draws every label with the
	/// new index.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No){
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the starting language number from n_Language_Controll on the object tagged
	/// Player_Manage. Start calls it, and it fails if that object or component is absent.
	/// </summary>
	public virtual void Init_Lang_Set(){
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	/// <summary>
	/// Follows a chain of references. It takes the AudioSource on the object tagged SE_AudioSystem,
	/// then the n_SE_AudioSystem next to it, then its pMenu_SE object, and finally that object's
	/// n_pMenu_SE_DB. The decision, menuCancel, menuSelect and styleChange clips all come from that
	/// database.
	/// </summary>
	public virtual void Cash_SE_AudioSystem() {
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}


	/// <summary>
	/// Finds the VoiceSystem_Player object and copies its AudioSource. It also takes the attack and
	/// magic voice databases that its n_VoiceSystem_Player points to. ChangeStyle calls it after
	/// the new model exists, so the cached voice references are re-read at that point.
	/// </summary>
	public virtual void VoiceData_Cash(){
		voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		voiceSystem_Player_cash = (n_VoiceSystem_Player)voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));

		player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB));
		player_MgVoice_DB_cash = (n_Player_MgVoice_DB)voiceSystem_Player_cash.player_MgVoice_DB_cash.GetComponent(typeof(n_Player_MgVoice_DB));
		audioSource_Player_cash = (AudioSource)voiceSystem_Player_Obj_cash.GetComponent(typeof(AudioSource));
	}

	/// <summary>
	/// Caches the character database from the object tagged CharDB. Its char_DB array is indexed by
	/// model number throughout this class.
	/// </summary>
	public virtual void Cash_CharDB(){
		charDB_cash = (n_CharDB)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_CharDB));
	}

	// Awake()
	public virtual void Awake(){

		// キャッシュ
		Cash_CharDB();
		// These components are read from this GameObject rather than by tag, so they must be
		// attached next to this script.
		menu_Main_cash = (n_Menu_Main)GetComponent(typeof(n_Menu_Main));
		player_Status_Manage_cash = (n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage));
		inventory_Equip_cash = (n_Inventory_Equip)GetComponent(typeof(n_Inventory_Equip));

		// 最初は2Dを画面外に移動させる
		display2DTexture_x = 1400;

		// Places the button group to the right of the visible screen. With a 1280-pixel-wide
		// screen it starts at 1380 and slides in toward 830 (1280 - 450).
		buttonStyleGr_x = Screen.width + 100;

		// Clears every button flag; Start then marks the player's current style.
		selectStyleButton_flg[0] = false;
		selectStyleButton_flg[1] = false;
		selectStyleButton_flg[2] = false;
		selectStyleButton_flg[3] = false;
		selectStyleButton_flg[4] = false;
		selectStyleButton_flg[5] = false;
	}

	public virtual void Start(){
		// Start copies the player's current id and model number into the preview pair. It also
		// marks that style's button, so the menu first opens on the style already worn.
		charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		display2DTexture_id = charInfo_cash.id;
		display2DTexture_id_ModelYousoNo = charInfo_cash.model_YousoNo;
		// selectStyle_flgNo must be 0 to 5, the length of selectStyleButton_flg, or this index
		// throws.
		selectStyleButton_flg[charInfo_cash.selectStyle_flgNo] = true;

		Init_Lang_Set();
		// Cached here from this same GameObject; the shown methods do not read it again.
		questManage_Play_cash = (n_QuestManage_Player)GetComponent(typeof(n_QuestManage_Player));

		// The SE references come from this call. Until Start has run, any click handler in OnGUI
		// would dereference null audio fields.
		Cash_SE_AudioSystem();
	}

	/// <summary>
	/// Makes the flags one-hot for the given index. For example, 2 gives false, false, true, false,
	/// false, false. The index must be 0 to 5, because the final assignment indexes the array
	/// directly.
	/// </summary>
	public virtual void StyleSelectButton_Set(int selectStyle_flgNo_copy){
		for (int i = 0; i < 6; i++) {
			if(i != selectStyle_flgNo_copy)selectStyleButton_flg[i] = false;
		}
		selectStyleButton_flg[selectStyle_flgNo_copy] = true;
	}

	/// <summary>
	/// Draws the purchase popup in screen space. OnGUI calls it after ending the button group and
	/// only while styleReleaseMenu_flg is set for a still-locked preview. Both buttons clear
	/// styleReleaseMenu_flg, so the popup closes after any click.
	/// </summary>
	public virtual void StyleRelease_ComfirmMenu(){
		//------------------------------------------------------------
		GUI.BeginGroup(new Rect(styleReleaseGr_x, styleReleaseGr_y, styleReleaseGr_width, styleReleaseGr_height));

		// スタイル解放の確認メニュー
		GUI.DrawTexture(new Rect(styleReleaseMenu_x, styleReleaseMenu_y, styleReleaseMenu_width, styleReleaseMenu_height), styleReleaseMenuTexture);

		// スタイル解放の説明文（１/２）
		GUI.Label(new Rect(releaseExplanation1_x, releaseExplanation1_y, releaseExplanation1_width, releaseExplanation1_height), ForExchangeFBPoint[lang_Set_No_copy], "StyleRelease_String");

		// スタイル解放の説明文（２/２）
		GUI.Label(new Rect(releaseExplanation2_x, releaseExplanation2_y, releaseExplanation2_width, releaseExplanation2_height), ThisStyleReleased[lang_Set_No_copy], "StyleRelease_String");

		// スタイル解放の確認 YESボタン
		if(GUI.Button(new Rect(releaseYES_x, releaseYES_y, releaseYES_width, releaseYES_height), "YES", "StyleChangeButton_YesNo_After")){
			// The decision sound plays before the point check, so both a successful and a failed
			// purchase sound the same at the click.
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			// The price is 150 battlePoint and an exact balance is enough. For example, 200 points
			// leave 50 and unlock the style, 150 leaves 0, and 120 opens the shortage popup
			// without spending anything.
			if(player_Status_Manage_cash.battlePoint >= 150){
				styleReleaseMenu_flg = false;
				// Marking the style unlocked switches OnGUI on its next pass from the locked
				// confirm box to the unlocked one, where YES starts ChangeStyle.
				styleON_flg[display2DTexture_id] = true;
				player_Status_Manage_cash.battlePoint -= 150;
			} else {
				// Both flags change together because OnGUI checks styleReleaseMenu_flg before the
				// shortage flag; if the first stayed set, the shortage popup would never show.
				styleReleaseMenu_Shortage_flg = true;
				styleReleaseMenu_flg = false;
			}
		}

		// スタイル解放の確認 NOボタン
		if(GUI.Button(new Rect(releaseNO_x, releaseNO_y, releaseNO_width, releaseNO_height), "NO", "StyleChangeButton_YesNo_After")){
			// NO only closes the popup. The preview stays on the locked style, so the locked
			// confirm box with its YES and NO stays visible.
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
			styleReleaseMenu_flg = false;
		}

		GUI.EndGroup();
		//------------------------------------------------------------
	}

	/// <summary>
	/// Shortage notice drawn in the same group and background as the purchase popup. Its only
	/// button clears styleReleaseMenu_Shortage_flg. The preview stays as it is, so the user can
	/// press YES again in the locked confirm box.
	/// </summary>
	public virtual void StyleRelease_FBP_Shortage(){
		//------------------------------------------------------------
		GUI.BeginGroup(new Rect(styleReleaseGr_x, styleReleaseGr_y, styleReleaseGr_width, styleReleaseGr_height));

		// スタイル解放の確認メニュー
		GUI.DrawTexture(new Rect(styleReleaseMenu_x, styleReleaseMenu_y, styleReleaseMenu_width, styleReleaseMenu_height), styleReleaseMenuTexture);

		// スタイル解放の説明文（１/２）
		GUI.Label(new Rect(shortageExplanation_x, shortageExplanation_y, shortageExplanation_width, shortageExplanation_height), FBPointShortage[lang_Set_No_copy], "StyleRelease_String");

		// スタイル解放の確認 OKボタン
		if(GUI.Button(new Rect(ok_x, ok_y, ok_width, ok_height), "", "TeleportConfirm")){
		// Plays the decision sound and closes the notice in the same click.
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
			styleReleaseMenu_Shortage_flg = false;
		}

		// Drawn after the button so that the "o k" text appears over the button's empty face.
		GUI.Label (new Rect(ok_x + ok_dx, ok_y + ok_dy, ok_width, ok_height), "o k", "FreeBattle_NEXT");

		GUI.EndGroup();
		//------------------------------------------------------------
	}

	/// <summary>
	/// Writes to the equipment screen how much each stat would change with the previewed style. For
	/// each of Atk, Def, Matk and Mdef, it takes the StyleAdd value of the previewed char_DB entry
	/// minus that of the entry the player wears now. The result is cast to int, which truncates
	/// toward zero. For example, 25.5 minus 10 gives 15, and 4.7 minus 10 gives -5. Previewing the
	/// current model gives 0 for every stat. OnGUI calls it on every open frame.
	/// </summary>
	public virtual void Calcu_ChangingDress_Value(){
		// The current values come from the live player's model_YousoNo, not from the preview pair,
		// so the difference is always measured against what is worn now.
		float value_Atk = charDB_cash.char_DB[charInfo_cash.model_YousoNo].StyleAdd_Atk;
		float value_Def = charDB_cash.char_DB[charInfo_cash.model_YousoNo].StyleAdd_Def;
		float value_Matk = charDB_cash.char_DB[charInfo_cash.model_YousoNo].StyleAdd_Matk;
		float value_Mdef = charDB_cash.char_DB[charInfo_cash.model_YousoNo].StyleAdd_Mdef;

		float taget_value_Atk;
		float taget_value_Def;
		float taget_value_Matk;
		float taget_value_Mdef;

		taget_value_Atk = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].StyleAdd_Atk;
		taget_value_Def = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].StyleAdd_Def;
		taget_value_Matk = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].StyleAdd_Matk;
		taget_value_Mdef = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].StyleAdd_Mdef;

		// 装備画面 のstyle分を再計算
		inventory_Equip_cash.calcuValue_atk = (int)(taget_value_Atk - value_Atk);
		inventory_Equip_cash.calcuValue_def = (int)(taget_value_Def - value_Def);
		inventory_Equip_cash.calcuValue_matk = (int)(taget_value_Matk - value_Matk);
		inventory_Equip_cash.calcuValue_mdef = (int)(taget_value_Mdef - value_Mdef);
	}

	// OnGUI()
	public virtual void OnGUI(){

		// This value never changes from true, so the unlocked-branch test that compares
		// styleON_flg against it simply means the previewed style is unlocked.
		bool change_Success_flg = true;

		// Depth 0 together with the optional custom skin applies to everything this OnGUI draws in
		// this pass.
		GUI.depth = 0;
		if(customGUISkin) GUI.skin = customGUISkin;

		// The positions as they stood at the start of this pass; they are the current values fed
		// to SmoothDamp in both the open and the closing branch.
		float temp_display2DTexture_x = display2DTexture_x;
		float temp_buttonStyleGr_x = buttonStyleGr_x;

		// Set only in the closing branch, where it supplies the id, model number and button index
		// to restore.
		n_CharInfo temp_charInfo_cash = null;

		// Open branch: animate in, handle clicks, draw previews and popups, and stamp the time.
		// When the flag is false, only the one-second closing branch below can draw anything.
		if(menu_Main_cash.menuDressChange_flg){
			// 着せ替え画面ボタン等のGUIを滑らかに表示させる
			display2DTexture_x = Mathf.SmoothDamp(temp_display2DTexture_x, 320, ref velocity_display2DTexture.x, 0.1f, 3500f);
			buttonStyleGr_x = Mathf.SmoothDamp(temp_buttonStyleGr_x, Screen.width - 450, ref velocity_display2DTexture.x, 0.1f, 1300f);

			// Fetched again every frame, because after ChangeStyle the Player-tagged object is a
			// new instance and an older reference would point at the deleted one.
			charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));

			// 「2DTexture」を呼び出し
			GUI.DrawTexture(new Rect(display2DTexture_x, display2DTexture_y, display2DTexture_width, display2DTexture_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].charTexture_Status);
			// 着せ替え用のGroup
			GUI.BeginGroup(new Rect(buttonStyleGr_x, buttonStyleGr_y, buttonStyleGr_width, buttonStyleGr_height));

			// 「styleS1 キャラ が TYPE：Warrior でログインしたら」
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien || charInfo_cash.charType == CharType.Mito || charInfo_cash.charType == CharType.Valdos || charInfo_cash.charType == CharType.Reia){
				if(GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), normalStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[0]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = true;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					// Each CharType maps to its own hard-coded id in the preview pair, while the
					// first button always uses model number 0.
					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 1;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Awien) {
						display2DTexture_id = 2;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Mito) {
						display2DTexture_id = 41;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Valdos) {
						display2DTexture_id = 42;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Reia) {
						display2DTexture_id = 43;
						display2DTexture_id_ModelYousoNo = 0;
					}

					// Closing both popups stops a popup opened for the previous preview from
					// lingering. Resetting x to 1400 makes the portrait slide in again with the
					// new picture.
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS1 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), flameStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[0]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = true;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					display2DTexture_id = 35;
					display2DTexture_id_ModelYousoNo = 0;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
// 「styleS1 キャラ が TYPE：Schoolでログインしたら」
				if(GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), school_Normal_Style[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[0]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = true;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 11;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 17;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 23;
						display2DTexture_id_ModelYousoNo = 0;

					}else if(charInfo_cash.charType == CharType.Kairu) {
						display2DTexture_id = 29;
						display2DTexture_id_ModelYousoNo = 0;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// 「styleS2 キャラ が TYPE：Warriorでログインしたら」
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), armerStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = true;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 7;
						display2DTexture_id_ModelYousoNo = 1;

					}else if(charInfo_cash.charType == CharType.Awien) {
						display2DTexture_id = 0;
						display2DTexture_id_ModelYousoNo = 1;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS2 キャラ が TYPE：Schoolでログインしたら」
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), school_W1_Style[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = true;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 12;
						display2DTexture_id_ModelYousoNo = 1;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 18;
						display2DTexture_id_ModelYousoNo = 1;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 24;
						display2DTexture_id_ModelYousoNo = 1;

					}else if(charInfo_cash.charType == CharType.Kairu) {
						display2DTexture_id = 30;
						display2DTexture_id_ModelYousoNo = 1;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS2 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), iceStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = true;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					display2DTexture_id = 36;
					display2DTexture_id_ModelYousoNo = 1;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// 「styleS3 キャラ が TYPE：Warriorでログインしたら」
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), assaultStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = true;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 5;
						display2DTexture_id_ModelYousoNo = 2;

					}else if(charInfo_cash.charType == CharType.Awien) {
						display2DTexture_id = 3;
						display2DTexture_id_ModelYousoNo = 2;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS3 キャラ が TYPE：Schoolでログインしたら」
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), school_W2_Style[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = true;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 13;
						display2DTexture_id_ModelYousoNo = 2;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 19;
						display2DTexture_id_ModelYousoNo = 2;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 25;
						display2DTexture_id_ModelYousoNo = 2;

					}else if(charInfo_cash.charType == CharType.Kairu) {
						display2DTexture_id = 31;
						display2DTexture_id_ModelYousoNo = 2;

					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS3 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), windStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = true;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					display2DTexture_id = 37;
					display2DTexture_id_ModelYousoNo = 2;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// 「styleS4 キャラ が TYPE：Warriorでログインしたら」
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), lightStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = true;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 6;
						display2DTexture_id_ModelYousoNo = 3;

					}else if(charInfo_cash.charType == CharType.Awien) {
						display2DTexture_id = 9;
						display2DTexture_id_ModelYousoNo = 3;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS4 キャラ が TYPE：Schoolでログインしたら」
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), school_S1_Style[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = true;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 14;
						display2DTexture_id_ModelYousoNo = 3;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 20;
						display2DTexture_id_ModelYousoNo = 3;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 26;
						display2DTexture_id_ModelYousoNo = 3;

					}else if(charInfo_cash.charType == CharType.Kairu) {
						display2DTexture_id = 32;
						display2DTexture_id_ModelYousoNo = 3;

					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS4 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), groundStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = true;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					display2DTexture_id = 38;
					display2DTexture_id_ModelYousoNo = 3;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// 「styleS5 キャラ が TYPE：Warriorでログインしたら」
			if(charInfo_cash.charType == CharType.Rifia){
				if(GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), resortStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = true;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 8;
						display2DTexture_id_ModelYousoNo = 4;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS5 キャラ が TYPE：Schoolでログインしたら」
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), school_S2_Style[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = true;
					selectStyleButton_flg[5] = false;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 15;
						display2DTexture_id_ModelYousoNo = 4;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 21;
						display2DTexture_id_ModelYousoNo = 4;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 27;
						display2DTexture_id_ModelYousoNo = 4;

					}else if(charInfo_cash.charType == CharType.Kairu) {
						display2DTexture_id = 33;
						display2DTexture_id_ModelYousoNo = 4;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS5 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), holyStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = true;
					selectStyleButton_flg[5] = false;

					display2DTexture_id = 39;
					display2DTexture_id_ModelYousoNo = 4;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// 「styleS6 キャラ が TYPE：Warriorでログインしたら」
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), berserkStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = true;

					if(charInfo_cash.charType == CharType.Rifia) {
						display2DTexture_id = 4;
						display2DTexture_id_ModelYousoNo = 5;

					}else if(charInfo_cash.charType == CharType.Awien) {
						display2DTexture_id = 10;
						display2DTexture_id_ModelYousoNo = 4;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS6 キャラ が TYPE：Schoolでログインしたら」
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi){
				if(GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), resortStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = true;

					if(charInfo_cash.charType == CharType.Aoi) {
						display2DTexture_id = 16;
						display2DTexture_id_ModelYousoNo = 5;

					}else if(charInfo_cash.charType == CharType.Futaba) {
						display2DTexture_id = 22;
						display2DTexture_id_ModelYousoNo = 5;

					}else if(charInfo_cash.charType == CharType.Satomi) {
						display2DTexture_id = 28;
						display2DTexture_id_ModelYousoNo = 5;
					}
					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			} else if(charInfo_cash.charType == CharType.Kairu){
				if(GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), casualStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = true;

					display2DTexture_id = 34;
					display2DTexture_id_ModelYousoNo = 5;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
				// 「styleS6 キャラ が TYPE：Youifanでログインしたら」
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), darknessStyle[lang_Set_No_copy], "DressChangeButton_OFF")){
					// 既に選択されているボタンではない場合はSE出力
					if(!selectStyleButton_flg[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = true;

					display2DTexture_id = 40;
					display2DTexture_id_ModelYousoNo = 5;

					styleReleaseMenu_flg = false;
					styleReleaseMenu_Shortage_flg = false;
					display2DTexture_x = 1400;
				}
			}
			// S1
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien || charInfo_cash.charType == CharType.Mito || charInfo_cash.charType == CharType.Valdos || charInfo_cash.charType == CharType.Reia){
				if(selectStyleButton_flg[0]) GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), normalStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[0]) GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), flameStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[0]) GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), school_Normal_Style[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S2
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), armerStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), school_W1_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), iceStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S3
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), assaultStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), school_W2_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), windStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S4
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), lightStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), school_S1_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), groundStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S5
			if(charInfo_cash.charType == CharType.Rifia){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), resortStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), school_S2_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), holyStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S6
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), berserkStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), resortStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), casualStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), darknessStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}

			// Recomputed every open frame, so the equipment screen shows the difference for the
			// newest preview immediately after a click.
			Calcu_ChangingDress_Value();

			// 着せ替え用の説明文
			GUI.Box(new Rect(explainStyleBK_x, explainStyleBK_y, explainStyleBK_width, explainStyleBK_height), "");
			GUI.Label(new Rect(explainStyle_x, explainStyle_y, explainStyle_width, explainStyle_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].styleDescription_1[lang_Set_No_copy], "StyleDescript");
			GUI.Label(new Rect(explainStyle_x, explainStyle_y + kaigou_Dist, explainStyle_width, explainStyle_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].styleDescription_2[lang_Set_No_copy], "StyleDescript");
			GUI.Label(new Rect(explainStyle_x, explainStyle_y + kaigou_Dist*2, explainStyle_width, explainStyle_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].styleDescription_3[lang_Set_No_copy], "StyleDescript");
			GUI.Label(new Rect(explainStyle_x, explainStyle_y + kaigou_Dist*3, explainStyle_width, explainStyle_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].styleDescription_4[lang_Set_No_copy], "StyleDescript");
			GUI.Label(new Rect(explainStyle_x, explainStyle_y + kaigou_Dist*4, explainStyle_width, explainStyle_height), charDB_cash.char_DB[display2DTexture_id_ModelYousoNo].styleDescription_5[lang_Set_No_copy], "StyleDescript");

			int temp_id = charInfo_cash.id;
			// The worn model number. Every confirm, popup and equipment-preview test below
			// compares the preview against it.
			int temp_model_YousoNo = charInfo_cash.model_YousoNo;

			// Locked branch: shown when the preview differs from the worn model, its id is not
			// unlocked, and the player is not Mito, Valdos or Reia. The styleON_flg index is
			// evaluated before the CharType tests, so it must be in range for any id whose model
			// number differs.
			if(display2DTexture_id_ModelYousoNo != temp_model_YousoNo && !styleON_flg[display2DTexture_id] && charInfo_cash.charType != CharType.Mito && charInfo_cash.charType != CharType.Valdos && charInfo_cash.charType != CharType.Reia) {
				GUI.Box(new Rect(styleChangeConfirm_BK_x, styleChangeConfirm_BK_y, styleChangeConfirm_BK_width, styleChangeConfirm_BK_height), "");
				GUI.Label(new Rect(styleChangeConfirm_x + delta_x, styleChangeConfirm_y, styleChangeConfirm_width, styleChangeConfirm_height), releaseStyle[lang_Set_No_copy], "StyleChangeTitle");

				// styleChange の着せ替えを適応する(YES)
				if(GUI.Button(new Rect(styleChangeYES_x, styleChangeYES_y, styleChangeYES_width, styleChangeYES_height), "YES", "StyleChangeButton_YesNo")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
					styleReleaseMenu_flg = true;
				}
				// styleChange の着せ替えを見送る(NO)
				if(GUI.Button(new Rect(styleChangeNO_x, styleChangeNO_y, styleChangeNO_width, styleChangeNO_height), "NO", "StyleChangeButton_YesNo")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					display2DTexture_id = charInfo_cash.id;
					display2DTexture_id_ModelYousoNo = charInfo_cash.model_YousoNo;
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					selectStyleButton_flg[charInfo_cash.selectStyle_flgNo] = true;

					display2DTexture_x = 1400;
				}
			}
			else if(display2DTexture_id_ModelYousoNo != temp_model_YousoNo && styleON_flg[display2DTexture_id] == change_Success_flg && charInfo_cash.charType != CharType.Mito && charInfo_cash.charType != CharType.Valdos && charInfo_cash.charType != CharType.Reia) {
				GUI.Box(new Rect(styleChangeConfirm_BK_x, styleChangeConfirm_BK_y, styleChangeConfirm_BK_width, styleChangeConfirm_BK_height), "");
				GUI.Label(new Rect(styleChangeConfirm_x, styleChangeConfirm_y, styleChangeConfirm_width, styleChangeConfirm_height), styleChange[lang_Set_No_copy], "StyleChangeTitle_After");
				// styleChange の着せ替えを適応する(YES)
				if(GUI.Button(new Rect(styleChangeYES_x, styleChangeYES_y, styleChangeYES_width, styleChangeYES_height), "YES", "StyleChangeButton_YesNo_After")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.styleChange);
					// YES starts ChangeStyle with the previewed model number. The coroutine runs
					// across later frames and the menu stays drawn until its CloseMenu call takes
					// effect.
					StartCoroutine_Auto(ChangeStyle(display2DTexture_id_ModelYousoNo));
				}
				// styleChange の着せ替えを見送る(NO)
				if(GUI.Button(new Rect(styleChangeNO_x, styleChangeNO_y, styleChangeNO_width, styleChangeNO_height), "NO", "StyleChangeButton_YesNo_After")){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
					display2DTexture_id = charInfo_cash.id;
					display2DTexture_id_ModelYousoNo = charInfo_cash.model_YousoNo;
					selectStyleButton_flg[0] = false;
					selectStyleButton_flg[1] = false;
					selectStyleButton_flg[2] = false;
					selectStyleButton_flg[3] = false;
					selectStyleButton_flg[4] = false;
					selectStyleButton_flg[5] = false;

					selectStyleButton_flg[charInfo_cash.selectStyle_flgNo] = true;

					display2DTexture_x = 1400;
				}
			}


			// The group is ended before the popups so that StyleRelease_ComfirmMenu and
			// StyleRelease_FBP_Shortage can open their own screen-space group.
			GUI.EndGroup();

			// The purchase popup takes priority over the shortage popup. Both require the same
			// locked-preview conditions, so a successful purchase stops them on the next pass.
			if(styleReleaseMenu_flg && display2DTexture_id_ModelYousoNo != temp_model_YousoNo && !styleON_flg[display2DTexture_id] && charInfo_cash.charType != CharType.Mito && charInfo_cash.charType != CharType.Valdos && charInfo_cash.charType != CharType.Reia) {
				StyleRelease_ComfirmMenu();
			} else if(styleReleaseMenu_Shortage_flg && display2DTexture_id_ModelYousoNo != temp_model_YousoNo && !styleON_flg[display2DTexture_id] && charInfo_cash.charType != CharType.Mito && charInfo_cash.charType != CharType.Valdos && charInfo_cash.charType != CharType.Reia) {
				StyleRelease_FBP_Shortage();
			}
			// While the preview differs from the worn model, the equipment screen is asked every
			// frame to show its figures, using the differences set just above.
			if(display2DTexture_id_ModelYousoNo != temp_model_YousoNo) inventory_Equip_cash.DisplayFigureEquipment();

			// Stamping the time on every open frame means the closing branch starts counting from
			// the last frame the menu was open.
			remainingTime_DressChangeMenu = Time.time;

		} else if(remainingTime_DressChangeMenu + 1.0f > Time.time){

			// Every closing frame resets the preview pair and the button flags to the live
			// player's current style, so the next opening starts from what is worn.
			temp_charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
			display2DTexture_id = temp_charInfo_cash.id;
			display2DTexture_id_ModelYousoNo = temp_charInfo_cash.model_YousoNo;
			selectStyleButton_flg[0] = false;
			selectStyleButton_flg[1] = false;
			selectStyleButton_flg[2] = false;
			selectStyleButton_flg[3] = false;
			selectStyleButton_flg[4] = false;
			selectStyleButton_flg[5] = false;

			selectStyleButton_flg[temp_charInfo_cash.selectStyle_flgNo] = true;

			// 着せ替え画面ボタン等のGUIを滑らかに表示させる
			display2DTexture_x = Mathf.SmoothDamp(temp_display2DTexture_x, 1400, ref velocity_display2DTexture.x, 0.1f, 2700f);
			buttonStyleGr_x = Mathf.SmoothDamp(temp_buttonStyleGr_x, Screen.width + 100, ref velocity_display2DTexture.x, 0.1f, 1300f);

			// The buttons are redrawn while they slide out, but their return values are ignored,
			// so clicks during the closing second do nothing.
			GUI.BeginGroup(new Rect(buttonStyleGr_x, buttonStyleGr_y, buttonStyleGr_width, buttonStyleGr_height));

			// 「styleS1 キャラ が TYPE：Warrior or Mage or School でログインしたら」
			if(charInfo_cash.charType != CharType.Yuifan){
				GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), normalStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), flameStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}
			// S2
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), armerStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), school_W1_Style[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
			GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), iceStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}
			// S3
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), assaultStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), school_W2_Style[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
			GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), windStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}
			// S4
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), lightStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), school_S1_Style[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), groundStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}
			// S5
			if(charInfo_cash.charType == CharType.Rifia){
				GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), resortStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), school_S2_Style[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), holyStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}
			// S6
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), berserkStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi){
				GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), resortStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Kairu){
				GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), casualStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), darknessStyle[lang_Set_No_copy], "DressChangeButton_OFF");
			}

			// S1
			if(charInfo_cash.charType != CharType.Yuifan){
				if(selectStyleButton_flg[0]) GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), normalStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[0]) GUI.Button(new Rect(buttonStyle1_x, buttonStyle1_y, buttonStyle1_width, buttonStyle1_height), flameStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S2
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), armerStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), school_W1_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[1]) GUI.Button(new Rect(buttonStyle2_x, buttonStyle2_y, buttonStyle2_width, buttonStyle2_height), iceStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S3
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), assaultStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), school_W2_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[2]) GUI.Button(new Rect(buttonStyle3_x, buttonStyle3_y, buttonStyle3_width, buttonStyle3_height), windStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S4
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), lightStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), school_S1_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[3]) GUI.Button(new Rect(buttonStyle4_x, buttonStyle4_y, buttonStyle4_width, buttonStyle4_height), groundStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			// S5
			if(charInfo_cash.charType == CharType.Rifia){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), resortStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi || charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), school_S2_Style[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[4]) GUI.Button(new Rect(buttonStyle5_x, buttonStyle5_y, buttonStyle5_width, buttonStyle5_height), holyStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}

			// S6
			if(charInfo_cash.charType == CharType.Rifia || charInfo_cash.charType == CharType.Awien){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), berserkStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Aoi || charInfo_cash.charType == CharType.Futaba || charInfo_cash.charType == CharType.Satomi){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), resortStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Kairu){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), casualStyle[lang_Set_No_copy], "DressChangeButton_ON");
			} else if(charInfo_cash.charType == CharType.Yuifan){
				if(selectStyleButton_flg[5]) GUI.Button(new Rect(buttonStyle6_x, buttonStyle6_y, buttonStyle6_width, buttonStyle6_height), darknessStyle[lang_Set_No_copy], "DressChangeButton_ON");
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Replaces the player with the model at the given char_DB index and carries state across. It
	/// records the old player's transform, battle mode flag and footstep number. Then it blocks
	/// attacks, closes the menu, waits 0.2 s, deletes the old character, and spawns four effects
	/// plus the new model. After another 0.02 s it points the cameras, stats, voices, equipment,
	/// mystic data and minimap at the new Player-tagged object.
	/// </summary>
	public virtual IEnumerator ChangeStyle(int display2DTexture_id_ModelYousoNo_copy){
		// Everything read from the old player is copied into locals here, because after
		// CharChage_Delete these components are no longer used.
		GameObject old_Player_cash = GameObject.FindGameObjectWithTag("Player");
		Transform tempPlayerTransform = (Transform)old_Player_cash.GetComponent(typeof(Transform));
		bool temp_battleMode_flg = ((n_ChangePlayerBattleMode)old_Player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))).battleModePlayer_flg;
		int SE_FootSt_No_copy = ((ThirdPersonController)old_Player_cash.GetComponent(typeof(ThirdPersonController))).SE_FootSt_No;

		// Effect anchor points: 0.2 above the player for the first two effects and 1.0 above for
		// the last two. The new model spawns at the unmodified position with the same rotation.
		Vector3 tempPlayerTransform_MCirclePos = tempPlayerTransform.position;
		tempPlayerTransform_MCirclePos.y = tempPlayerTransform_MCirclePos.y + 0.2f;
		Vector3 tempPlayerTransform_MParticlePos = tempPlayerTransform.position;
		tempPlayerTransform_MParticlePos.y = tempPlayerTransform_MParticlePos.y + 1.0f;

		((n_AttackTrigger)old_Player_cash.GetComponent(typeof(n_AttackTrigger))).not_AtkBtn_flg = true;

		((n_Menu_Main)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Menu_Main))).CloseMenu();

		// The menu-close call above takes effect during this pause, before the old character is
		// removed.
		yield return new WaitForSeconds(0.2f);

		((n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo))).CharChage_Delete();
		Instantiate(effect_StyleChange1, tempPlayerTransform_MCirclePos, tempPlayerTransform.rotation);
		Instantiate(effect_StyleChange2, tempPlayerTransform_MCirclePos, tempPlayerTransform.rotation);
		Instantiate(effect_StyleChange3, tempPlayerTransform_MParticlePos, tempPlayerTransform.rotation);
		Instantiate(effect_StyleChange4, tempPlayerTransform_MParticlePos, tempPlayerTransform.rotation);

		// The new character comes from the charModel prefab of the chosen char_DB entry and is
		// placed at the old player's position and rotation.
		Instantiate(charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].charModel, tempPlayerTransform.position, tempPlayerTransform.rotation);
		yield return new WaitForSeconds(0.02f);


		// The Player tag is looked up again after the pause instead of reusing old_Player_cash,
		// and every later step acts on this result.
		GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		// Battle mode is restored only if the old player was in it; otherwise the new model keeps
		// whatever mode it starts in.
		if(temp_battleMode_flg) ((n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))).KeepingBattleMode();
		((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).target = (Transform)player_cash.GetComponent(typeof(Transform));
		((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(n_SpringFollowCamera_normal))).target = (Transform)player_cash.GetComponent(typeof(Transform));

		((n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger))).mysticDataBase = (n_Mystic_DataBase)((n_MysticSystem)GetComponent(typeof(n_MysticSystem))).mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase));


		// First the old style's scaling is undone by converting HP and MP back to their base
		// maximums. For example, 150 of 300 HP with a base of 200 becomes 100 of 200. maxHitPoint
		// and maxMagicPoint must be non-zero for these divisions.
		player_Status_Manage_cash.hitPoint = player_Status_Manage_cash.hitPoint * player_Status_Manage_cash.base_maxHitPoint / player_Status_Manage_cash.maxHitPoint;
		player_Status_Manage_cash.maxHitPoint = player_Status_Manage_cash.base_maxHitPoint;
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * player_Status_Manage_cash.base_maxMagicPoint / player_Status_Manage_cash.maxMagicPoint;
		player_Status_Manage_cash.maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint;


		// New maximums for the chosen entry. HP is multiplied by (1 + coefficientHP), so base 200
		// with 0.5 gives 300. MP is raised by correctMaxMagicPoint, so base 60 plus 20 gives 80.
		float temp_maxHitPoint = player_Status_Manage_cash.base_maxHitPoint * (1 + charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].coefficientHP);
		float temp_maxMagicPoint = player_Status_Manage_cash.base_maxMagicPoint + charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].correctMaxMagicPoint;


		// The same fraction is then carried onto the new maximums. Continuing the example, 100 HP
		// of 200 becomes 100 * 300 / 200 = 150 of 300, still half. MP 30 of 60 becomes 30 * 80 /
		// 60 = 40 of 80.
		player_Status_Manage_cash.hitPoint = (int)(player_Status_Manage_cash.hitPoint * temp_maxHitPoint / player_Status_Manage_cash.base_maxHitPoint);
		player_Status_Manage_cash.magicPoint = player_Status_Manage_cash.magicPoint * temp_maxMagicPoint / player_Status_Manage_cash.base_maxMagicPoint;

		// The HP maximum is truncated to int, while the MP maximum stays a float.
		player_Status_Manage_cash.maxHitPoint = (int)temp_maxHitPoint;
		player_Status_Manage_cash.maxMagicPoint = temp_maxMagicPoint;


		// Each char_DB entry carries its own camera distance and height, one pair for the
		// normal-mode camera and one for the battle camera.
		GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		n_SpringFollowCamera_normal springFollowCamera_normal_cash = (n_SpringFollowCamera_normal)mainCamera_cash.GetComponent(typeof(n_SpringFollowCamera_normal));
		SpringFollowCamera springFollowCamera_cash = (SpringFollowCamera)mainCamera_cash.GetComponent(typeof(SpringFollowCamera));

		springFollowCamera_normal_cash.distance = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].correctDistance_nor;
		springFollowCamera_normal_cash.height = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].correctHeight_nor;

		springFollowCamera_cash.distance = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].correctDistance_bat;
		springFollowCamera_cash.height = charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].correctHeight_bat;

		// 以下足音エフェクト
		GameObject new_Player_cash = GameObject.FindGameObjectWithTag("Player");
		((ThirdPersonController)new_Player_cash.GetComponent(typeof(ThirdPersonController))).SE_FootSt_No = SE_FootSt_No_copy;
		((n_ThirdPersonController_normal)new_Player_cash.GetComponent(typeof(n_ThirdPersonController_normal))).SE_FootSt_No = SE_FootSt_No_copy;

		n_CharInfo charInfo_cash = null;
		charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));

		// 攻撃ボイスと選択メニューボイスの取得
		((n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger))).VoiceData_Cash();
		((ThirdPersonController)player_cash.GetComponent(typeof(ThirdPersonController))).VoiceData_Cash();
		((n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))).VoiceData_Cash();
		VoiceData_Cash();
		((n_ThirdPersonController_normal)player_cash.GetComponent(typeof(n_ThirdPersonController_normal))).VoiceData_Cash();
		((n_Inventory_Equip)GetComponent(typeof(n_Inventory_Equip))).SetValueEquip();

		// 着せ替えが完了したら、Mysticの再設定
		((n_MysticSystem)GetComponent(typeof(n_MysticSystem))).SetAgain_Mystic();

		// 攻撃ボイスを叫ぶ
		int voice_No = 0;
		// A voice plays only if the player's audio source is idle. Random.Range with int arguments
		// excludes the upper bound, so any clip in vo_StyleChange can be picked; the array needs
		// at least one clip.
		if(!audioSource_Player_cash.isPlaying){
			voice_No = Random.Range (0, player_AtkVoice_DB_cash.vo_StyleChange.Length);
			audioSource_Player_cash.clip = player_AtkVoice_DB_cash.vo_StyleChange[voice_No];
			audioSource_Player_cash.Play();
		}

		// MiniMapに表示されるColliderを変更
		itsKGFMapSystem = (KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem));
		itsKGFMapSystem.SetTarget(charDB_cash.char_DB[display2DTexture_id_ModelYousoNo_copy].charModel);
		StartCoroutine_Auto(((n_MiniMapSystem_AutoStart)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))).KGF_MapSystem_ONOFF());
		((n_KGF_Map_itsTarget_Set_Again)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again))).KGFMap_Target_Set();
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = true;
	}


	public virtual void Main(){
	}

}
