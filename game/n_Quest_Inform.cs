/*
 * Draws the guild's accepted-quest panel with Unity's immediate-mode GUI and settles quests the
 * player reports as finished. While another script keeps questInform_copy_flg set, OnGUI slides
 * the list in and draws one row for each filled slot of the player's cuQuestAccept array. Clicking
 * a row opens a detail panel for that slot. From there, Report pays out through QuestClear and
 * frees the slot through Delete_Selected_cuQASlot, while Give Up only frees it. Awake and Start
 * must run first, because they cache the quest database, inventory, sound and voice components
 * that OnGUI reads. All shown text comes from two-entry string arrays chosen by lang_Set_No_copy.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// Every position and size below is a public field, so the layout comes from the inspector. The
/// code only adds the shared qR_* offsets to each row's base x and y.
/// </summary>
[System.Serializable]
public class n_Quest_Inform : MonoBehaviour {
	//Variables
	//言語切り替えシステム専用
	/*日本語設定フラグ0番
	・（日本語設定：0/英語設定：1）
	*/
	
	//クエスト進行中表示
	public string[] disp_QuanTai = new string[2]; //回 クエストの進行状況を表示させる[ ]番目
	/// <summary>
	/// Unit suffix placed after the required count for sub quests whose type is not Battle.
	/// disp_QuanTai replaces it for Battle quests and, in rows 1 to 5, for main quests. The
	/// slide-out rows use this suffix for every quest. Like every text array here, it is indexed by
	/// lang_Set_No_copy, so entries 0 and 1 must both exist.
	/// </summary>
	public string[] dicp_QuanKo = new string[2]; //個 クエストの進行状況を表示させる[ ]番目
	/// <summary>
	/// Prefix placed before the required count in the detail panel when the quest type is Battle.
	/// needed_Quan is the prefix for every other type.
	/// </summary>
	public string[] toubatu_Quan = new string[2]; //撃破数 クエストの進行状況を表示させる[ ]番目
	public string[] needed_Quan = new string[2]; //必要数 クエストの進行状況を表示させる[ ]番目
	/// <summary>
	/// Prefix placed before the current count in the detail panel. That count comes either from
	/// cuQuestProgress or from the inventory, as decided in OnGUI.
	/// </summary>
	public string[] current_Quan = new string[2]; //現在数 クエストの進行状況を表示させる[ ]番目
	
	//クエスト受け付け ・ 完了ボタン表示
	public string[] disp_ReportReady = new string[2]; //報告のしどきだ[ ]番目
	/// <summary>
	/// Caption of the confirm button when the selected quest has met its goal. disp_GiveUp is drawn
	/// in the same rectangle when it has not, so only one of the two appears in a given GUI call.
	/// </summary>
	public string[] disp_Report = new string[2]; //完了報告を行う[ ]番目
	public string[] disp_GiveUp = new string[2]; //クエストを破棄する[ ]番目
	/// <summary>
	/// Caption of the button that closes the detail panel and clears the selection without touching
	/// the quest slot.
	/// </summary>
	public string[] disp_Cancel = new string[2]; //クエストをキャンセルする[ ]番目
	
	//報酬表示
	public string[] reward = new string[2]; //報酬:[ ]番目
	
	//場所表示
	public string[] place = new string[2]; //場所:[ ]番目
	/// <summary>
	/// Prefix of the place line for Battle quests. place is used for Gather quests, and any other
	/// type gets no place line.
	/// </summary>
	public string[] place_Appear = new string[2]; //出現エリア:[ ]番目
	
	//□■□変数宣言□■□
	public bool questInform_copy_flg; //[スイッチコピー用] 外部スクリプトよりフラグのコントロールを受けるスイッチのフラグをコピー
	/// <summary>
	/// Overwritten in Awake with the component on the prefab that the player's n_QuestManage_Player
	/// points to, so an inspector value does not survive. Quest IDs stored in the slots index its
	/// quest_DataBase array directly.
	/// </summary>
	public n_Quest_DataBase questDataBase; //クエストデータベースのプレハブ
	/// <summary>
	/// Looked up in Start only when nothing is assigned. This is a separate field from
	/// questManage_Player_cash, which is the one OnGUI and QuestClear use.
	/// </summary>
	public n_QuestManage_Player QuestManage_Player_cash; //QMPスクリプトのキャッシュ
	/// <summary>
	/// Copied from quest_RankLv once in Start, and only when QuestManage_Player_cash had to be
	/// looked up. Rank-ups in QuestClear change questManage_Player_cash.quest_RankLv, not this
	/// copy.
	/// </summary>
	public int quest_RankLv_copy; //プレイヤーのギルドランク
	
	//クエスト依頼ウィンドウ
	public Vector2 questRequest_scrollPosition = Vector2.zero; //スクロールビューのポジション
    /// <summary>
    /// Extra height added to the scroll view's content rectangle, letting the list scroll that far
    /// past the visible area. Example: a visible height of 400 with 300 here gives content 700 high
    /// and 300 pixels of scrolling.
    /// </summary>
    public float qR_scrollPos_Height; //依頼ウィンドウ下の追加スペース
	
	public float questRequestDisp_BK_x;
	public float questRequestDisp_BK_y;
	public float questRequestDisp_BK_width;
	public float questRequestDisp_BK_height;
	
	/// <summary>
	/// Left edge of the list panel and its scroll view. OnGUI overwrites it through SmoothDamp on
	/// every open or closing call, easing between -600 (hidden) and 16 (shown), so the inspector
	/// value is lost.
	/// </summary>
	public float questRequestDisp_x;
	/// <summary>
	/// The list's y, width and height keep their inspector values. Only x is animated.
	/// </summary>
	public float questRequestDisp_y;
	public float questRequestDisp_width; 
	public float questRequestDisp_height;
	
	public Texture2D questReward_moneyTex; //[アイコン] クエスト報酬（金）
	
	//依頼１
	public float questRequest1_x; 
	/// <summary>
	/// questRequest1_x and this y form the origin of the first row inside the scroll view. Each row
	/// element adds one of the shared qR_* offsets to this origin. Rows 2 to 10 repeat the pattern
	/// with their own origin fields.
	/// </summary>
	public float questRequest1_y; 
	public float questRequest1_width; 
	public float questRequest1_height; 
	
	/// <summary>
	/// Row background used when that row's qR_Select_flg entry is true. qR_Bk_ButtonFal is drawn
	/// when the entry is false.
	/// </summary>
	public Texture2D qR_Bk_ButtonTru; //[背景] ボタン探知時
	public Texture2D qR_Bk_ButtonFal; //[背景] ボタン探知なし

	/// <summary>
	/// Offset and size of each row's background texture and of its click area. The button is
	/// narrower than the texture by qR_Button_Mwdx, so a strip at the right end of the row does not
	/// react to clicks. Example: width 500 and Mwdx 60 give a 440-pixel button.
	/// </summary>
	public float qR_Bk_dx; //背景のディスプレイ位置調整
	public float qR_Bk_dy;
	public float qR_Bk_width;
	public float qR_Bk_height;
	public float qR_Button_Mwdx; //ボタンの横ポジション調整
	public float qR_TyIcon_dx; //種類アイコンのポジション補正
	public float qR_TyIcon_dy;
	/// <summary>
	/// Type-name offset for sub quests. In rows 6 to 10 and during the slide-out it is used for
	/// every quest. Rows 1 to 5 of the open list switch to the _main pair when quest_MS_Type is
	/// mainQ.
	/// </summary>
	public float qR_TyName_dx; //種類名のポジション補正（ｄもんすた用）
	public float qR_TyName_dy;
	public float qR_TyName_dx_main; //種類名のポジション補正（メタキィ用）
	public float qR_TyName_dy_main;
	public float qR_Name_dx; //クエスト名のポジション補正
	public float qR_Name_dy;
	/// <summary>
	/// Offset of the count label. That label shows the database's questProgress, the amount the
	/// quest asks for, followed by a unit suffix.
	/// </summary>
	public float qR_Prog_dx; //クエスト進行状況のポジション補正
	public float qR_Prog_dy;
	/// <summary>
	/// Offset of the 60 by 60 money icon. qR_Cash_dx and qR_Cash_dy place the reward amount next to
	/// it.
	/// </summary>
	public float qR_CIcon_dx; //報酬金アイコンのポジション補正
	public float qR_CIcon_dy;
	public float qR_Cash_dx; //報酬金額名のポジション補正
	public float qR_Cash_dy;
	
	//依頼２
	public float questRequest2_x; 
	public float questRequest2_y; 
	public float questRequest2_width; 
	public float questRequest2_height; 
	
	//依頼３
	public float questRequest3_x; 
	public float questRequest3_y; 
	public float questRequest3_width; 
	public float questRequest3_height; 
	
	//依頼４
	public float questRequest4_x; 
	public float questRequest4_y; 
	public float questRequest4_width; 
	public float questRequest4_height; 
	
	//依頼５
	public float questRequest5_x; 
	public float questRequest5_y; 
	public float questRequest5_width; 
	public float questRequest5_height; 
	
	/// <summary>
	/// Row 6 to 10 origins. OnGUI has no main-quest branch for these rows, so they always use
	/// qR_TyName_dx and qR_TyName_dy.
	/// </summary>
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
	/// Assigned to GUI.skin at the start of every OnGUI call when a skin is set. The style names
	/// passed as strings, such as "QuestRequest_Button", "QuestType" or "QuestComfirm", are looked
	/// up in the active skin.
	/// </summary>
	public GUISkin customGUISkin; //カスタムGUIスキン

	//クエスト詳細ディスプレイ
	public Texture2D qreqDisc_Bk_Tex; //[背景] クエスト詳細ディスプレイ背景
	public float qReqDisc_Bk_x; //[背景] クエスト詳細ディスプレイ背景
	/// <summary>
	/// Top of the detail background texture. OnGUI eases it between Screen.height + 80, below the
	/// screen, and 94.8, so only its x, width and height keep their inspector values.
	/// </summary>
	public float qReqDisc_Bk_y;
	public float qReqDisc_Bk_width;
	public float qReqDisc_Bk_height;
	
	/// <summary>
	/// One flag per quest slot. A row click leaves exactly one flag true, and that flag decides
	/// which row gets qR_Bk_ButtonTru. The rows index entries 0 to 9, so the array needs ten
	/// entries.
	/// </summary>
	public bool[] qR_Select_flg = new bool[10]; //[メニュー] クエスト依頼メニュー選択フラグ
	/// <summary>
	/// Index 0 to 9 of the selected slot, used to read cuQuestAccept and cuQuestProgress for the
	/// detail panel. OnGUI reads it only while qR_ExComf_flg is true, and each reset to -10 inside
	/// OnGUI also clears that flag.
	/// </summary>
	public int qR_Select_No = -10; //[Int] クエスト依頼メニュー選択フラグの一の位の数列（デフォルトは、ありえない-10に設定）
	/// <summary>
	/// Set by any row click. Cleared by the close button and by Report, Give Up and Cancel.
	/// </summary>
	public bool qR_ExComf_flg = false; //[スイッチ] 右側のUIの解説パネルスイッチオン・オフ
	
	/// <summary>
	/// The detail rectangles from here down are drawn at their inspector positions, outside the
	/// scroll view. They do not move with the sliding background at qReqDisc_Bk_y.
	/// </summary>
	public float qR_Ex_Name_x; //[文字列] クエスト依頼メニューで選んでいるクエスト名
	public float qR_Ex_Name_y;
	public float qR_Ex_Name_width;
	public float qR_Ex_Name_height;
	/// <summary>
	/// Rectangle for the selected quest's questTexture in the detail panel.
	/// </summary>
	public float qR_Ex_BigTex_x; //[テクスチャ] 本日のシークレットクエイスト
	public float qR_Ex_BigTex_y;
	public float qR_Ex_BigTex_width;
	public float qR_Ex_BigTex_height;
	/// <summary>
	/// Rectangle for the required-count line, prefixed by toubatu_Quan or needed_Quan depending on
	/// the quest type.
	/// </summary>
	public float qR_Ex_FQuan_x; //[文字列] 必要数（撃破数）
	public float qR_Ex_FQuan_y;
	public float qR_Ex_FQuan_width;
	public float qR_Ex_FQuan_height;
	/// <summary>
	/// Rectangle for the current-count line, prefixed by current_Quan.
	/// </summary>
	public float qR_Ex_CurQuan_x; //[文字列] 現在数
	public float qR_Ex_CurQuan_y;
	public float qR_Ex_CurQuan_width;
	public float qR_Ex_CurQuan_height;
	public float qR_Ex_RewCash_x; //[文字列] 報酬（現金）
	public float qR_Ex_RewCash_y;
	public float qR_Ex_RewCash_width;
	public float qR_Ex_RewCash_height;
	public float qR_Ex_RewItem_x; //[文字列] 報酬（アイテム）
	public float qR_Ex_RewItem_y;
	public float qR_Ex_RewItem_width;
	public float qR_Ex_RewItem_height;
	/// <summary>
	/// Rectangle for the place line, drawn only for Gather and Battle quests.
	/// </summary>
	public float qR_Ex_PlaceName_x; //[文字列] 素材採取場所または出現場所
	public float qR_Ex_PlaceName_y;
	public float qR_Ex_PlaceName_width;
	public float qR_Ex_PlaceName_height;
		
	//完了報告・破棄・キャンセルボタン
	public float qR_Cof_Bk_x; //[背景] 完了報告・破棄・キャンセルボタンの背景の影
	/// <summary>
	/// Shadow box behind the whole confirm and cancel area, drawn only while the buttons are not
	/// locked by timerBtn_flg.
	/// </summary>
	public float qR_Cof_Bk_y;
	public float qR_Cof_Bk_width;
	public float qR_Cof_Bk_height;

	/// <summary>
	/// Shared rectangle for the Report or Give Up button. Which of the two is drawn depends on the
	/// readiness check in OnGUI.
	/// </summary>
	public float qR_Cof_Button_x; //[ボタン] 完了報告・破棄
	public float qR_Cof_Button_y;
	public float qR_Cof_Button_width;
	public float qR_Cof_Button_height;
	
	/// <summary>
	/// Grow or shift the shadow boxes behind both the confirm button and the cancel button.
	/// Example: a button at x 300 and width 200, with dx -4 and dw 8, gets a box from 296 to 504.
	/// </summary>
	public float qR_Cof_dx; //[補正] 完了報告・破棄の影
	public float qR_Cof_dy;
	public float qR_Cof_dw;
	public float qR_Cof_dh;
	
	/// <summary>
	/// Rectangle of the Cancel button. It is always drawn next to the confirm button while the
	/// buttons are unlocked.
	/// </summary>
	public float qR_Canc_Button_x; //[ボタン] キャンセルボタン
	public float qR_Canc_Button_y;
	public float qR_Canc_Button_width;
	public float qR_Canc_Button_height;
	
	//迎賓アニメーション制御
	private Animation _animation;
	public AnimationClip anime_Bow; //礼のアニメモーション
	/// <summary>
	/// Played by name on the Animation component when voiceDB_No_cp is 0 at the moment of a report.
	/// Any other value plays PlayGood on the n_Animation_Yumiru_AlternateSys object instead.
	/// </summary>
	public AnimationClip anime_Greeting; //挨拶のアニメモーション
	/// <summary>
	/// Only the x component is used. It is the velocity SmoothDamp carries between calls for the
	/// list panel, and it has to live in a field because SmoothDamp both reads and updates it each
	/// call.
	/// </summary>
	public Vector3 verocity_qRDisp;
	/// <summary>
	/// Only the y component is used, as the SmoothDamp velocity of the detail background.
	/// </summary>
	public Vector3 verocity_qR_Ex; //詳細ディスプレイのスムーズダンプ用

	//クリックしたときにメニューを閉じるスイッチ（クリック判定をとるため）
	public float qR_Mneu_RemainingTime;
	/// <summary>
	/// Screen rectangle of the "X" close button. It is drawn before the scroll view begins, so it
	/// is not scrolled.
	/// </summary>
	public float qR_Close_x;
	public float qR_Close_y;
	public float qR_Close_width;
	public float qR_Close_height;
	public GUIStyle closeButton_Style;
	
	//インベントリ登録・管理用（報酬のアイテム・武器防具等が対象）
	public GameObject player_Manage_cash; //プレイヤー_Manage オブジェクトのキャッシュ
	/// <summary>
	/// Fetched in Start from the Player_Manage object. It holds the slot arrays cuQuestAccept and
	/// cuQuestProgress, which OnGUI reads and Delete_Selected_cuQASlot clears, plus the rank values
	/// that QuestClear updates.
	/// </summary>
	public n_QuestManage_Player questManage_Player_cash;
	
	//インベントリ登録のスクリプトのキャッシュ
	public n_Inventory inventory_cash;
	/// <summary>
	/// Receives equipment rewards in QuestClear, one unit per entry in questRewardEquipID.
	/// </summary>
	public n_Inventory_Equip inventory_Equip_cash;
	
	//クエスト受け付けスロット（メニューから解除）用
	public n_Quest_Accept quest_Accept_cash;
	
	//文字列ボタン用のスタイル
	public GUIStyle qR_CofCanc_Style;  
	
	//GUIの封印
	public bool guiSeal_flg;
	/// <summary>
	/// Time.time of the last Report, Give Up or Cancel press. On open-menu calls, guiSeal_flg is
	/// cleared once 3 seconds have passed since then.
	/// </summary>
	public float guiSeal_RemainingTime;
	
	//報告準備ができたことの告知用ウィンドウ
	public float qR_ClearDispBK_x;
	/// <summary>
	/// Box and label rectangles of the ready-to-report notice. It is drawn only when the selected
	/// quest passes the readiness check.
	/// </summary>
	public float qR_ClearDispBK_y;
	public float qR_ClearDispBK_width;
	public float qR_ClearDispBK_height;
	
	public float qR_ClearDisp_x;
	public float qR_ClearDisp_y;
	public float qR_ClearDisp_width;
	public float qR_ClearDisp_height;
	
	//ギルドランク Up！（クエスト完了報告時のカットシーンの表示用プレハブ）
	public GameObject QuestRankUp_PopUp_Prefab;
	
	//ミスティックスキルシステムのスクリプトキャッシュ
	public n_MysticSystem mysticSystem_cash;	
	
	//声スロットシステム＆声データベースのキャッシュ
	private GameObject alternateChar_System_Guild_Obj_cash;
	/// <summary>
	/// Source of voiceDB_No, which OnGUI copies into voiceDB_No_cp on every open call.
	/// </summary>
	private n_AlternateChar_System_Guild alternateChar_System_Guild_cash;
	/// <summary>
	/// Its voiceGuild array is indexed by voiceDB_No_cp to pick the report voice line.
	/// </summary>
	private n_Voice_Guild_DB voice_DB_cash;
	/// <summary>
	/// Refreshed every open call, so it reflects the current voiceDB_No when the report button is
	/// pressed. 0 selects the Animation clip greeting; other values go to PlayGood.
	/// </summary>
	public int voiceDB_No_cp;
	
	//ユミルアニメーション制御システムのスクリプトキャッシュ
	private n_Animation_Yumiru_AlternateSys animation_Yumiru_Guild_cash;
	
	//ボタン連打防止
	public bool timerBtn_flg;
	/// <summary>
	/// Time.time of the last report press. The confirm, give-up and cancel buttons stay hidden
	/// until 3.5 seconds later. Example: a press at 20.0 shows them again on the first GUI call
	/// after 23.5.
	/// </summary>
	public float remainingTimerBtn;
	
	//SE関連
	public AudioSource pSE_AudioSource_cash; //プレイヤーSEオーディオソースのキャッシュ
	/// <summary>
	/// Menu sound table, supplying the decision, menuSelect, menuCancel and qRankUp clips.
	/// </summary>
	public n_pMenu_SE_DB pMenu_SE_DB_cash; //プレイヤーメニューSEデータベースのキャッシュ
	
	
	//FUNCTIONS//
	//□言語セット変更□//
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		// Lets the language controller switch the shown text at run time. The value must be 0 or
		// 1, because every text array here and the database's name arrays are indexed with it
		// without a range check.
		lang_Set_No_copy = lang_Set_No; //ローカルな言語設定番号のコピーにて、番号割り当て
	}
		
	/// <summary>
	/// Stays 0 until Init_Lang_Set runs in Start or an outside call to Language_Set_No_Change sets
	/// it.
	/// </summary>
	private int lang_Set_No_copy;
	
	public virtual void Init_Lang_Set()
	{
		// Looks up Player_Manage by tag on every call instead of using player_Manage_cash, so it
		// does not depend on when that field is set.
		GameObject pManage_OBJ_cash = GameObject.FindGameObjectWithTag("Player_Manage"); //プレイヤー管理オブジェクトを取得
		n_Language_Controll language_Controll_cash = (n_Language_Controll)pManage_OBJ_cash.GetComponent(typeof(n_Language_Controll)); //プレイヤー管理オブジェクトから言語制御スクリプトを取得
		lang_Set_No_copy = language_Controll_cash.lang_Set_No; 
	}
	
	//SE関連
	public virtual void Cash_SE_AudioSystem()
	{
		// The sound source is the AudioSource on the object tagged SE_AudioSystem. The menu sound
		// table is reached through that object's n_SE_AudioSystem, whose pMenu_SE carries the
		// n_pMenu_SE_DB.
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)); //SEオーディオシステムからメニューSEデータベースを取得
	}
		
	//□ Initial Set □ //
	public virtual void Awake () 
	{
		// Uses a local lookup because questManage_Player_cash is only assigned later, in Start.
		GameObject pManage_OBJ = GameObject.FindGameObjectWithTag("Player_Manage"); //プレイヤー管理オブジェクトを取得
		n_QuestManage_Player questManage_Player = (n_QuestManage_Player)pManage_OBJ.GetComponent(typeof(n_QuestManage_Player)); //プレイヤー管理オブジェクトからクエスト管理スクリプトを取得
		questDataBase = (n_Quest_DataBase)questManage_Player.questDataBase_Prefab.GetComponent(typeof(n_Quest_DataBase)); //クエストデータベースをキャッシュ
		
		//クエスト詳細スイッチの全初期化（ｆａｌｓｅ）
		int qR_Select_flg_No=0;
		// Clears every selection flag so that no row starts highlighted.
		for(qR_Select_flg_No=0; qR_Select_flg_No<qR_Select_flg.Length; qR_Select_flg_No++) qR_Select_flg[qR_Select_flg_No] = false; //フォーループ
		// -10 marks that no slot is selected.
		qR_Select_No = -10;
		
		//アニメーションコンポーネントを取得
		_animation = (Animation)GetComponent(typeof(Animation));
		
		// Both panels start at their hidden positions, the same targets the closing branch of
		// OnGUI eases toward, so the first opening slides them in from off screen.
		questRequestDisp_x = -600; 
		qReqDisc_Bk_y = ( Screen.height + 80 );
	}
	
	/// <summary>
	/// Caches the remaining outside components by tag or from Player_Manage. OnGUI and QuestClear
	/// use these references directly, so each tagged object looked up here has to exist in the
	/// scene.
	/// </summary>
	public virtual void Start () 
	{
		//声スロットシステム＆声DBのキャッシュ
		alternateChar_System_Guild_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		// The tag names are used as they stand. This object supplies voiceDB_No, and the one
		// tagged VoiceEquipShop_DB supplies the voice clips.
		alternateChar_System_Guild_cash = (n_AlternateChar_System_Guild)alternateChar_System_Guild_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Guild));
		voice_DB_cash = (n_Voice_Guild_DB)GameObject.FindGameObjectWithTag("VoiceEquipShop_DB").GetComponent(typeof(n_Voice_Guild_DB));
		
		//サブオブジェクトのキャッシュ
		animation_Yumiru_Guild_cash = (n_Animation_Yumiru_AlternateSys)GameObject.FindGameObjectWithTag("Guild_Sub").GetComponent(typeof(n_Animation_Yumiru_AlternateSys));
		
		//プレイヤー_Manageオブジェクトからクエスト管理スクリプトを取得
		if(QuestManage_Player_cash == false)
		{
			// The Unity object in the condition converts to false when nothing is assigned. An
			// inspector reference is therefore kept, and this lookup only fills an empty field.
			QuestManage_Player_cash = (n_QuestManage_Player)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_QuestManage_Player));					
			quest_RankLv_copy = QuestManage_Player_cash.quest_RankLv;
		}
		
		// Runs before the first OnGUI call, so the text arrays are read with the controller's
		// language number from the start.
		Init_Lang_Set(); //言語セット初期化
		
		// All of these components come from the one object tagged Player_Manage.
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		inventory_Equip_cash = (n_Inventory_Equip)player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		// Taken from this same GameObject. QuestClear uses it to pass the new rank to
		// QRE_SlotSetting after a rank-up.
		quest_Accept_cash = (n_Quest_Accept)GetComponent(typeof(n_Quest_Accept));
		
		mysticSystem_cash = (n_MysticSystem)player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		
		//SE関連
		Cash_SE_AudioSystem();
	}
	
	//□Function □//
	
	//クエストレポート処理
	public virtual void QuestClear(int questID)
	{
		//報酬の現金を手に入れる処理
		inventory_cash.Add_Money(questDataBase.quest_DataBase[questID].questRewardCash);
		
		// Main quests raise mainQuestClearRank by one. Other quests add their subQuest_Add_Exp,
		// but only while the guild rank is below 8.
		if(questDataBase.quest_DataBase[questID].quest_MS_Type == QUEST_MS_TYPE.mainQ)
		{
			questManage_Player_cash.mainQuestClearRank++;
		}else
		{
			//サブクエスト報酬処理
			if(questManage_Player_cash.quest_RankLv<8)
			{//ギルドランクが8以内ならば発動
				questManage_Player_cash.subQuestClear_Exp += questDataBase.quest_DataBase[questID].subQuest_Add_Exp;
			}
		}
	
		//ランク判定処理
		if(questManage_Player_cash.mainQuestClearRank > questManage_Player_cash.quest_RankLv &&
			questManage_Player_cash.subQuestClear_Exp > questManage_Player_cash.th_subQuestExp[questManage_Player_cash.quest_RankLv-1]
			&& questManage_Player_cash.quest_RankLv<8)
		{	//ギルドランクが8以上にならないように
			//ギルドランクアップ！処理
			questManage_Player_cash.quest_RankLv += 1;
			// Reaching this line means the rank was just raised. That needs all three conditions:
			// mainQuestClearRank above the current rank, subQuestClear_Exp above
			// th_subQuestExp[rank - 1], and rank below 8. Example: rank 2, main count 3,
			// experience 120 and th_subQuestExp[1] of 100 give rank 3, the jingle and the popup.
			// At most one rank is gained per call.
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.qRankUp); //ブブブブーン、ブブブブーン
			Instantiate(QuestRankUp_PopUp_Prefab);
			// Called after the increment, so it receives the new rank.
			quest_Accept_cash.QRE_SlotSetting(questManage_Player_cash.quest_RankLv); //クエスト受付枠のプレイヤーセーブにセッティング
			//SUPPORT ランクC+（クエスト依頼枠増設）イベント
			if(questManage_Player_cash.quest_RankLv == 2)
			{
				//ランク一のミスティックスキルだけを出していて、ランク二で覚えるモノたちを支援対象にする
				mysticSystem_cash.AddMystic(4); //MDショットをオープン（寸分狂わず Lv2、記憶の泉 Lv2）（ロータとクロドは確定で覚えるので設定しなくてよい）
					// When rank 2 is reached, mystic 4 is added and then set to level 2, and
					// mystic 6 is set to level 1, both with experience 0. The level and experience
					// writes follow AddMystic, so they are the values that remain.
					mysticSystem_cash.mystic_Lv[4] = 2;
					mysticSystem_cash.mystic_Exp[4] = 0;
				mysticSystem_cash.AddMystic(6); //M・マグナをオープン
					mysticSystem_cash.mystic_Lv[6] = 1;
					mysticSystem_cash.mystic_Exp[6] = 0;
			}
		}
		
		
		//使用したクエスト素材（採取の必要数）を所持品から削除する
		if(questDataBase.quest_DataBase[questID].questType == QUEST_TYPE.Gather)
		{
			// Gather quests use up the required count from the stack holding quest_ItemID.
			// Example: questProgress 5 and a stack of 7 leave 2. A stack of exactly 5 drops to 0,
			// so the slot is emptied.
			int questItem_Slot = inventory_cash.Search_SameItem(questDataBase.quest_DataBase[questID].quest_ItemID);
			inventory_cash.itemQuantity[questItem_Slot] -= questDataBase.quest_DataBase[questID].questProgress;
			if(inventory_cash.itemQuantity[questItem_Slot] <= 0)
			{
				// Both the item ID and the count are zeroed before AutoSortItem runs on the
				// inventory.
				inventory_cash.itemSlot[questItem_Slot] = 0;
				inventory_cash.itemQuantity[questItem_Slot] = 0;
				inventory_cash.AutoSortItem();
			}
		}
		
		//クエスト報酬（アイテム処理）
		if(questDataBase.quest_DataBase[questID].questRewardItemID.Length > 0)
		{
			// Each entry in questRewardItemID adds one unit, so a repeated ID gives one unit per
			// repetition.
			int questRewardItem_No=0;
			for(questRewardItem_No=0; questRewardItem_No<questDataBase.quest_DataBase[questID].questRewardItemID.Length; questRewardItem_No++) inventory_cash.AddItem(questDataBase.quest_DataBase[questID].questRewardItemID[questRewardItem_No], 1); //フォーループ
		}
		
		//クエスト報酬（装備処理）
		if(questDataBase.quest_DataBase[questID].questRewardEquipID.Length > 0)
		{
			// Equipment rewards follow the same rule, one unit per entry in questRewardEquipID.
			int questRewardEquip_No=0;
			for(questRewardEquip_No=0; questRewardEquip_No<questDataBase.quest_DataBase[questID].questRewardEquipID.Length; questRewardEquip_No++) inventory_Equip_cash.AddEquipment(questDataBase.quest_DataBase[questID].questRewardEquipID[questRewardEquip_No], 1); //フォーループ
		}
	}
	
	//クエスト依頼スロットの掃除
	public virtual void Delete_Selected_cuQASlot(int qR_Select_No_copy)
	{
		// Writes 0 to both the quest ID and the progress of the slot. 0 is the empty marker that
		// every row's cuQuestAccept[i] > 0 test relies on. CuQA_Move_to_Empty then runs with the
		// same index, after the slot is already empty.
		questManage_Player_cash.cuQuestAccept[qR_Select_No_copy] = 0;
		questManage_Player_cash.cuQuestProgress[qR_Select_No_copy] = 0;
		questManage_Player_cash.CuQA_Move_to_Empty(qR_Select_No_copy);
	}
	
	//声と効果音たち＆ギルド職員現在セット取得
	public virtual IEnumerator Voice_SE_YourWorkingPerfect()
	{
		//クエスト完了報告行う決定SE
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		
		//タイムを防ぐ
		yield return new WaitForSeconds(0.3f);
		
		// Runs 0.3 seconds after the decision sound, so voiceDB_No_cp is read at that moment
		// rather than when the coroutine started. audio is this GameObject's AudioSource. The
		// voice clip is assigned to it and also played through PlayOneShot.
		audio.clip = voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_YourWorkingPerfect;
		audio.PlayOneShot( voice_DB_cash.voiceGuild[voiceDB_No_cp].vo_YourWorkingPerfect );
	}
	
	//□ GUI □ //
	public virtual void OnGUI()
	{
		//カスタムGUIスキン設定
		if(customGUISkin != false) GUI.skin = customGUISkin;
		
		//__スムーズダンプ用_____//
		//QuestInformッドディスプレイ
		float ref_x = questRequestDisp_x;
		// SmoothDamp receives the current positions and its results are written back into the same
		// fields, so each call moves the panels one step closer to their targets.
		float ref_y = qReqDisc_Bk_y;

		//メニュー開くスイッチ
		if(questInform_copy_flg == true)
		{
			//スムーズダンプにより、MenuRoomを下から上へスライドインさせる
			questRequestDisp_x = Mathf.SmoothDamp(ref_x, 16, ref verocity_qRDisp.x, 0.1f, 1300);
			// While open, the list's x eases toward 16 and the detail background's y toward 94.8,
			// with a 0.1 second smooth time and speed limits of 1300 and 1800 pixels per second.
			// Example: starting from -600, the list moves at most 1300 × deltaTime per call.
			qReqDisc_Bk_y = Mathf.SmoothDamp(ref_y, (94.8f), ref verocity_qR_Ex.y, 0.1f, 1800);
			
			//□メニューを閉じるスイッチ□//
			if(GUI.Button(new Rect(qR_Close_x, qR_Close_y, qR_Close_width, qR_Close_height), "X", closeButton_Style))
			{
				// Hands control back to n_GuildMenu_Main on the same object. Its questInform_flg
				// and the local copy are both cleared, and shopMenuMain_flg2 is set, so the next
				// GUI calls take the closing branch.
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
				n_GuildMenu_Main GuildMenu_Main = (n_GuildMenu_Main)GetComponent(typeof(n_GuildMenu_Main));
				GuildMenu_Main.questInform_flg = false;
				questInform_copy_flg = false;
				GuildMenu_Main.shopMenuMain_flg2 = true;
				
				//フォループ
				int qR_Select_flg_No=0;
				// Clears every selection flag so no row stays highlighted when the list is opened
				// again.
				for(qR_Select_flg_No=0; qR_Select_flg_No<qR_Select_flg.Length; qR_Select_flg_No++) qR_Select_flg[qR_Select_flg_No] = false; //フォーループ
			
				//解説パネルを常時消す処理
				qR_ExComf_flg = false;
			}
		
			
			// The box and the scroll view share one rectangle. The content is
			// questRequestDisp_width - 100 wide and qR_scrollPos_Height taller than the view, so
			// only vertical scrolling arises. Row coordinates inside are relative to the view's
			// top-left corner.
			GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty); //メニューを囲む外枠
			//外枠作成
			questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width-100, questRequestDisp_height + qR_scrollPos_Height));
			
			// Copied every open call, so the voice and animation chosen at report time follow the
			// currently selected staff member.
			voiceDB_No_cp = alternateChar_System_Guild_cash.voiceDB_No;
		
			
			//____クエスト依頼ウィンドウの設置ロジック____//
			//依頼１
			if(questManage_Player_cash.cuQuestAccept[0] > 0)
			{
				// A slot shows a row only when its ID is above 0. The background is drawn first
				// and the button over it with an empty caption, so the texture shows the selection
				// while the button catches clicks. Icons and labels come after the button and
				// therefore appear on top.
				if(qR_Select_flg[0] == false) GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				// Style "QuestRequest_Button" comes from the active skin. The click area spans the
				// texture width minus qR_Button_Mwdx.
				if(GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[0]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
					// The select SE plays only when the row was not already selected. A row click
					// resets all ten flags.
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
					// qR_Select_No holds the slot index, one less than the row number. Setting
					// qR_ExComf_flg in the same step is what lets the detail panel index the slot.
					qR_Select_No = 0;
					qR_ExComf_flg = true;
				}
				// The quest ID held in the slot indexes the database, and that entry's
				// questTypeIcon is drawn at the icon offset.
				GUI.DrawTexture(new Rect(questRequest1_x + qR_TyIcon_dx, questRequest1_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{
					// Main quests use the _main type-name offsets, and their count always takes
					// disp_QuanTai.
					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx_main, questRequest1_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正（メタキィ用）
					// questProgress here is the database value, the count the quest asks for, not
					// the player's running count in cuQuestProgress.
					GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}else
				{
					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx, questRequest1_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					// Sub quests choose the suffix by type: Battle takes disp_QuanTai, and every
					// other type takes dicp_QuanKo.
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questType == QUEST_TYPE.Battle)
						GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					else GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest1_x + qR_Name_dx, questRequest1_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				// Money icon and reward amount are drawn the same way for every quest type.
				GUI.DrawTexture(new Rect(questRequest1_x + qR_CIcon_dx, questRequest1_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest1_x + qR_Cash_dx, questRequest1_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼２
			if(questManage_Player_cash.cuQuestAccept[1] > 0)
			{
				// Same layout and logic as row 1, reading slot 1 from the questRequest2 origin.
				if(qR_Select_flg[1] == false) GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[1]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest2_x + qR_TyIcon_dx, questRequest2_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{
					GUI.Label(new Rect(questRequest2_x + qR_TyName_dx_main, questRequest2_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正（メタキィ用）
					GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}else
				{
					GUI.Label(new Rect(questRequest2_x + qR_TyName_dx, questRequest2_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questType == QUEST_TYPE.Battle)
						GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					else GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest2_x + qR_Name_dx, questRequest2_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.DrawTexture(new Rect(questRequest2_x + qR_CIcon_dx, questRequest2_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest2_x + qR_Cash_dx, questRequest2_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼３
			if(questManage_Player_cash.cuQuestAccept[2] > 0)
			{
				// Same as row 1 for slot 2, from the questRequest3 origin.
				if(qR_Select_flg[2]== false) GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[2]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest3_x + qR_TyIcon_dx, questRequest3_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{
					GUI.Label(new Rect(questRequest3_x + qR_TyName_dx_main, questRequest3_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正（メタキィ用）
					GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}else
				{
					GUI.Label(new Rect(questRequest3_x + qR_TyName_dx, questRequest3_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questType == QUEST_TYPE.Battle)
						GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					else GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest3_x + qR_Name_dx, questRequest3_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.DrawTexture(new Rect(questRequest3_x + qR_CIcon_dx, questRequest3_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest3_x + qR_Cash_dx, questRequest3_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼４
			if(questManage_Player_cash.cuQuestAccept[3] > 0)
			{
				// Same as row 1 for slot 3, from the questRequest4 origin.
				if(qR_Select_flg[3] == false) GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[3]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest4_x + qR_TyIcon_dx, questRequest4_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{
					GUI.Label(new Rect(questRequest4_x + qR_TyName_dx_main, questRequest4_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正（メタキィ用）
					GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}else
				{
					GUI.Label(new Rect(questRequest4_x + qR_TyName_dx, questRequest4_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questType == QUEST_TYPE.Battle)
						GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					else GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest4_x + qR_Name_dx, questRequest4_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.DrawTexture(new Rect(questRequest4_x + qR_CIcon_dx, questRequest4_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest4_x + qR_Cash_dx, questRequest4_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼５
			if(questManage_Player_cash.cuQuestAccept[4] > 0)
			{
				// Same as row 1 for slot 4, from the questRequest5 origin, the last row with a
				// main-quest branch.
				if(qR_Select_flg[4] == false) GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[4]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest5_x + qR_TyIcon_dx, questRequest5_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].quest_MS_Type == QUEST_MS_TYPE.mainQ)
				{
					GUI.Label(new Rect(questRequest5_x + qR_TyName_dx_main, questRequest5_y + qR_TyName_dy_main, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正（メタキィ用）
					GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}else
				{
					GUI.Label(new Rect(questRequest5_x + qR_TyName_dx, questRequest5_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questType == QUEST_TYPE.Battle)
						GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					else GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				}
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest5_x + qR_Name_dx, questRequest5_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.DrawTexture(new Rect(questRequest5_x + qR_CIcon_dx, questRequest5_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest5_x + qR_Cash_dx, questRequest5_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼６
			if(questManage_Player_cash.cuQuestAccept[5] > 0)
			{
				// Rows 6 to 10 have no main-quest check. The type name always uses qR_TyName_dx
				// and qR_TyName_dy, and the suffix depends only on whether the type is Battle.
				if(qR_Select_flg[5] == false) GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest6_x + qR_Bk_dx, questRequest6_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[5]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest6_x + qR_TyIcon_dx, questRequest6_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				GUI.Label(new Rect(questRequest6_x + qR_TyName_dx, questRequest6_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest6_x + qR_Name_dx, questRequest6_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				// Battle quests take disp_QuanTai here and every other type dicp_QuanKo, whatever
				// their quest_MS_Type.
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(questRequest6_x + qR_Prog_dx, questRequest6_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				else GUI.Label(new Rect(questRequest6_x + qR_Prog_dx, questRequest6_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
			
				GUI.DrawTexture(new Rect(questRequest6_x + qR_CIcon_dx, questRequest6_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest6_x + qR_Cash_dx, questRequest6_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[5]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼７
			if(questManage_Player_cash.cuQuestAccept[6] > 0)
			{
				// Same as row 6 for slot 6, from the questRequest7 origin.
				if(qR_Select_flg[6] == false) GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest7_x + qR_Bk_dx, questRequest7_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[6]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest7_x + qR_TyIcon_dx, questRequest7_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				GUI.Label(new Rect(questRequest7_x + qR_TyName_dx, questRequest7_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest7_x + qR_Name_dx, questRequest7_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(questRequest7_x + qR_Prog_dx, questRequest7_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				else GUI.Label(new Rect(questRequest7_x + qR_Prog_dx, questRequest7_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
			
				GUI.DrawTexture(new Rect(questRequest7_x + qR_CIcon_dx, questRequest7_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest7_x + qR_Cash_dx, questRequest7_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[6]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼８
			if(questManage_Player_cash.cuQuestAccept[7] > 0)
			{
				// Same as row 6 for slot 7, from the questRequest8 origin.
				if(qR_Select_flg[7] == false) GUI.DrawTexture(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest8_x + qR_Bk_dx, questRequest8_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[7]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest8_x + qR_TyIcon_dx, questRequest8_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				GUI.Label(new Rect(questRequest8_x + qR_TyName_dx, questRequest8_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest8_x + qR_Name_dx, questRequest8_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(questRequest8_x + qR_Prog_dx, questRequest8_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				else GUI.Label(new Rect(questRequest8_x + qR_Prog_dx, questRequest8_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
			
				GUI.DrawTexture(new Rect(questRequest8_x + qR_CIcon_dx, questRequest8_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest8_x + qR_Cash_dx, questRequest8_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[7]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼９
			if(questManage_Player_cash.cuQuestAccept[8] > 0)
			{
				// Same as row 6 for slot 8, from the questRequest9 origin.
				if(qR_Select_flg[8] == false) GUI.DrawTexture(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest9_x + qR_Bk_dx, questRequest9_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[8]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest9_x + qR_TyIcon_dx, questRequest9_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				GUI.Label(new Rect(questRequest9_x + qR_TyName_dx, questRequest9_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest9_x + qR_Name_dx, questRequest9_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(questRequest9_x + qR_Prog_dx, questRequest9_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				else GUI.Label(new Rect(questRequest9_x + qR_Prog_dx, questRequest9_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
			
				GUI.DrawTexture(new Rect(questRequest9_x + qR_CIcon_dx, questRequest9_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest9_x + qR_Cash_dx, questRequest9_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[8]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			//依頼１０
			if(questManage_Player_cash.cuQuestAccept[9] > 0)
			{
				// Same as row 6 for slot 9, from the questRequest10 origin, the last of the ten
				// slots the selection flags cover.
				if(qR_Select_flg[9] == false) GUI.DrawTexture(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest10_x + qR_Bk_dx, questRequest10_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
					if(!qR_Select_flg[9]) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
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
				GUI.DrawTexture(new Rect(questRequest10_x + qR_TyIcon_dx, questRequest10_y + qR_TyIcon_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questTypeIcon); //種類アイコンのポジション補正
				
				//クエスト種類表示
				GUI.Label(new Rect(questRequest10_x + qR_TyName_dx, questRequest10_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				
				//クエスト概要表示
				GUI.Label(new Rect(questRequest10_x + qR_Name_dx, questRequest10_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(questRequest10_x + qR_Prog_dx, questRequest10_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questProgress.ToString() + disp_QuanTai[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				else GUI.Label(new Rect(questRequest10_x + qR_Prog_dx, questRequest10_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
			
				GUI.DrawTexture(new Rect(questRequest10_x + qR_CIcon_dx, questRequest10_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest10_x + qR_Cash_dx, questRequest10_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[9]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			// Closes the scroll view opened above. Everything after this line is drawn in screen
			// coordinates.
			GUI.EndScrollView(); //外枠終了
			
			//クエスト詳細ウィンドウ背景
			GUI.DrawTexture(new Rect(qReqDisc_Bk_x, qReqDisc_Bk_y, qReqDisc_Bk_width, qReqDisc_Bk_height), qreqDisc_Bk_Tex);
			
			//クエスト詳細ウィンドウ表示
			if(qR_ExComf_flg == true)
			{
				//Questの詳細ディスプレイ
				GUI.Label(new Rect(qR_Ex_Name_x, qR_Ex_Name_y, qR_Ex_Name_width, qR_Ex_Name_height), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questName[lang_Set_No_copy], "QR_Ex_Name");
				// Each detail field indexes the database with cuQuestAccept[qR_Select_No]. That
				// slot is valid here because qR_ExComf_flg is set only together with a
				// qR_Select_No from a row click.
				GUI.DrawTexture(new Rect(qR_Ex_BigTex_x, qR_Ex_BigTex_y, qR_Ex_BigTex_width, qR_Ex_BigTex_height), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questTexture);
				
				// The required count is the database's questProgress. Battle quests prefix it with
				// toubatu_Quan and other types with needed_Quan.
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(qR_Ex_FQuan_x, qR_Ex_FQuan_y, qR_Ex_FQuan_width, qR_Ex_FQuan_height), toubatu_Quan[lang_Set_No_copy] + questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questProgress.ToString(), "Quest_Explain");
				else GUI.Label(new Rect(qR_Ex_FQuan_x, qR_Ex_FQuan_y, qR_Ex_FQuan_width, qR_Ex_FQuan_height), needed_Quan[lang_Set_No_copy]+ questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questProgress.ToString(), "Quest_Explain");
				
				// Declared outside the branch below because the readiness check further down
				// reuses it. It stays 0 for Battle quests.
				int haveItem_No = 0; //プレイヤーが所持しているアイテム番号用
				
				//現在数用の専用ロジック
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questType == QUEST_TYPE.Battle)
					GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + questManage_Player_cash.cuQuestProgress[qR_Select_No].ToString(), "Quest_Explain");
				else
				{
					// For non-Battle quests the current count is the held inventory quantity. The
					// code treats a negative slot from Search_SameItem as not held and falls back
					// to cuQuestProgress for that slot.
					int plyHave_PhQuan = 0; //プレイヤーが所持しているクエスト目標アイテムの個数
					
					//クエストに記載しているItemをプレイヤーが所持しているか確認
					haveItem_No = inventory_cash.Search_SameItem(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].quest_ItemID);
					
					//該当Itemを所持している場合
					if(haveItem_No >= 0)
					{
						// Reads the quantity in the inventory slot where the target item was
						// found.
						plyHave_PhQuan = inventory_cash.Search_SameItem_Quantity(haveItem_No);
						GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + plyHave_PhQuan, "Quest_Explain");
					}else GUI.Label(new Rect(qR_Ex_CurQuan_x, qR_Ex_CurQuan_y, qR_Ex_CurQuan_width, qR_Ex_CurQuan_height), current_Quan[lang_Set_No_copy] + questManage_Player_cash.cuQuestProgress[qR_Select_No].ToString(), "Quest_Explain");
				}
				
				// Reward cash line. The place line follows only for Gather and Battle quests, with
				// prefix place or place_Appear and the database's questMterialPlace in the current
				// language.
				GUI.Label(new Rect(qR_Ex_RewCash_x, qR_Ex_RewCash_y, qR_Ex_RewCash_width, qR_Ex_RewCash_height), reward[lang_Set_No_copy] + questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questRewardCash.ToString(), "Quest_Explain");
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questType == QUEST_TYPE.Gather) GUI.Label(new Rect(qR_Ex_PlaceName_x, qR_Ex_PlaceName_y, qR_Ex_PlaceName_width, qR_Ex_PlaceName_height), place[lang_Set_No_copy] + questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questMterialPlace[lang_Set_No_copy], "Quest_Place");
				else if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questType == QUEST_TYPE.Battle) GUI.Label(new Rect(qR_Ex_PlaceName_x, qR_Ex_PlaceName_y, qR_Ex_PlaceName_width, qR_Ex_PlaceName_height), place_Appear[lang_Set_No_copy] + questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questMterialPlace[lang_Set_No_copy], "Quest_Place");
				
						
				//報告できる状況ならば、クエスト詳細ディスプレイ下部に報告できることを表示する
				bool judge_flg = false;
				
				//クエスト種類判定
				if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questType == QUEST_TYPE.Battle)
				{
					// Battle readiness is decided by Judge_InformQuest, which gets both the quest
					// ID and the slot index.
					judge_flg = questManage_Player_cash.Judge_InformQuest(questManage_Player_cash.cuQuestAccept[qR_Select_No], qR_Select_No);
				}else
				{
					int plyInvenQuan_cash = 0;
					// For other types the quest is ready once the inventory slot found above holds
					// at least questProgress. Example: needing 5 and holding 5 passes, since 5 <=
					// 5, while holding 4 does not.
					plyInvenQuan_cash = inventory_cash.Search_SameItem_Quantity(haveItem_No);
					
					// This comparison uses the same slot that QuestClear later consumes for Gather
					// quests.
					if(questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[qR_Select_No]].questProgress <= plyInvenQuan_cash) judge_flg = true;
					else judge_flg = false;
				}
				
				//クエスト進行度達成判定
				if(judge_flg == true)
				{
					//報告告知ディスプレイ背景の影
					GUI.Box(new Rect(qR_ClearDispBK_x, qR_ClearDispBK_y, qR_ClearDispBK_width, qR_ClearDispBK_height), string.Empty);
					
					//報告できる旨のテキストを入れる
					GUI.Label(new Rect(qR_ClearDisp_x, qR_ClearDisp_y, qR_ClearDisp_width, qR_ClearDisp_height), disp_ReportReady[lang_Set_No_copy], "QuestClear_Alarm");
				}
				
				//完了・破棄・キャンセルボタン用のロジック_//
				if(timerBtn_flg == false)
				{
					//完了・破棄・キャンセルボタン背景の影
					GUI.Box(new Rect(qR_Cof_Bk_x, qR_Cof_Bk_y, qR_Cof_Bk_width, qR_Cof_Bk_height), string.Empty);
					
					// Shadow box behind the confirm button, enlarged by the qR_Cof_d* offsets.
					GUI.Box(new Rect(qR_Cof_Button_x+qR_Cof_dx, qR_Cof_Button_y+qR_Cof_dy, qR_Cof_Button_width+qR_Cof_dw, qR_Cof_Button_height+qR_Cof_dh), string.Empty);
					// judge_flg decides what the single confirm rectangle offers: Report when the
					// goal is met, Give Up otherwise. From this panel, a quest that is ready can
					// only be reported.
					if(judge_flg == true)
					{
						//クリア報告ボタンを押したとき
						if(GUI.Button(new Rect(qR_Cof_Button_x, qR_Cof_Button_y, qR_Cof_Button_width, qR_Cof_Button_height), disp_Report[lang_Set_No_copy], "QuestComfirm"))
						{
							// Hides all three buttons and records when. The timer check at the
							// very end of OnGUI runs on every call, open or not, and clears
							// timerBtn_flg 3.5 seconds later.
							timerBtn_flg = true;
							remainingTimerBtn = Time.time;
							// Started first so the decision sound plays at once and the staff
							// voice follows 0.3 seconds later.
							StartCoroutine( Voice_SE_YourWorkingPerfect() ); //ギルド職員のこのキャラクターは今好調(クエストにクリアした報告を行う時の台詞)処理
							
							// voiceDB_No_cp 0 plays the greeting clip on the Animation component.
							// Any other value triggers PlayGood on the
							// n_Animation_Yumiru_AlternateSys object.
							if(voiceDB_No_cp == 0) _animation.Play(anime_Greeting.name); //お願いを受け付けたと同時に迎賓する（ユミル用）
							else animation_Yumiru_Guild_cash.PlayGood();
							
						//GUIの封印ｏｎ
						guiSeal_flg = true;
						// Stamps the seal time, which the open-branch check uses to clear
						// guiSeal_flg 3 seconds later.
						guiSeal_RemainingTime = Time.time;
						
							// Must run before Delete_Selected_cuQASlot. It is passed the quest ID
							// read from the slot, and after the delete that slot reads 0.
							QuestClear(questManage_Player_cash.cuQuestAccept[qR_Select_No]); //クエストクリアのロジック
				
							// Frees the slot only after rewards, rank changes and item use are all
							// applied.
							Delete_Selected_cuQASlot(qR_Select_No); //クエスト依頼スロットの掃除
				
							//解説パネルを常時消す処理
							qR_ExComf_flg = false;
				
							//フォループ
							int qR_Select_flg_No=0;
							// Closing the panel and resetting the selection keeps the next GUI
							// call from drawing details for the slot that was just emptied.
							for(qR_Select_flg_No=0; qR_Select_flg_No<qR_Select_flg.Length; qR_Select_flg_No++) qR_Select_flg[qR_Select_flg_No] = false; //フォーループ
							// -10 is the no-selection marker also set in Awake.
							qR_Select_No = -10;
						}
						
					}else
					{
						//破棄選択時の処理
						if(GUI.Button(new Rect(qR_Cof_Button_x, qR_Cof_Button_y, qR_Cof_Button_width, qR_Cof_Button_height), disp_GiveUp[lang_Set_No_copy], "QuestComfirm"))
						{
							// Give Up frees the slot without rewards or item use. timerBtn_flg is
							// not set, so the buttons stay available.
							pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
							//GUIの封印ｏｎ
							guiSeal_flg = true;
							guiSeal_RemainingTime = Time.time;
					
							// Same slot clearing as after a report, using the selected index.
							Delete_Selected_cuQASlot(qR_Select_No); //クエスト依頼スロットの掃除
					
							//解説パネルを常時消す処理
							qR_ExComf_flg = false;					
					
							//フォループ
							int qR_Select_flg_No=0;
							for(qR_Select_flg_No=0; qR_Select_flg_No<qR_Select_flg.Length; qR_Select_flg_No++) qR_Select_flg[qR_Select_flg_No] = false; //フォーループ
							qR_Select_No = -10;
						}
					}
					
					//キャンセルボタンを押したとき
					GUI.Box(new Rect(qR_Canc_Button_x+qR_Cof_dx, qR_Canc_Button_y+qR_Cof_dy, qR_Canc_Button_width+qR_Cof_dw, qR_Canc_Button_height+qR_Cof_dh), string.Empty);
					// Cancel only closes the detail panel and clears the selection. The quest and
					// its slot stay untouched.
					if(GUI.Button(new Rect(qR_Canc_Button_x, qR_Canc_Button_y, qR_Canc_Button_width, qR_Canc_Button_height), disp_Cancel[lang_Set_No_copy], "QuestComfirm"))
					{
						// Cancel uses the menuCancel sound, while the confirm buttons use
						// decision.
						pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
						//GUIの封印ｏｎ
						guiSeal_flg = true;
						guiSeal_RemainingTime = Time.time;
					
						//解説パネルを常時消す処理
						qR_ExComf_flg = false;
					
						//フォループ
						int qR_Select_flg_No=0;
						// Clears every selection flag so that no row stays highlighted after the
						// panel closes.
						for(qR_Select_flg_No=0; qR_Select_flg_No<qR_Select_flg.Length; qR_Select_flg_No++) qR_Select_flg[qR_Select_flg_No] = false; //フォーループ
						qR_Select_No = -10;
					}
				}	
			}
			
			// Stamped on every open call. Once questInform_copy_flg turns off, the closing branch
			// keeps drawing for 1 second after this time.
			qR_Mneu_RemainingTime = Time.time;
			// Example: a press at 40.0 leaves guiSeal_flg set until the first open call after
			// 43.0. While the menu is closed, this check does not run.
			if(guiSeal_RemainingTime + 3.0f < Time.time) guiSeal_flg = false;
		}else
		{
			//QuestRequestディスプレイをここ数秒以内で押されたイベントが起きたら動作させない
			if(qR_Mneu_RemainingTime + 1.0f > Time.time)
			{
				//QuestInformッドディスプレイ
				ref_x = questRequestDisp_x;
				// Within one second of the last open call, the panels keep easing toward their
				// hidden positions, -600 and Screen.height + 80, and are drawn so they visibly
				// slide out. After that second nothing is drawn.
				ref_y = qReqDisc_Bk_y;
				//スムーズダンプにより、ディスプレイを上から下へスライドインさせる
				questRequestDisp_x = Mathf.SmoothDamp(ref_x, (-600), ref verocity_qRDisp.x, 0.1f, 1300);
				// Same smooth time and speed limits as the opening motion, only with the hidden
				// targets.
				qReqDisc_Bk_y = Mathf.SmoothDamp(ref_y, ( Screen.height + 80 ), ref verocity_qR_Ex.y, 0.1f, 1800);
				
				// During the slide-out the content rectangle is questRequestDisp_width - 20 wide.
				GUI.Box(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), string.Empty); //メニューを囲む外枠
				//外枠作成
				questRequest_scrollPosition = GUI.BeginScrollView(new Rect(questRequestDisp_x, questRequestDisp_y, questRequestDisp_width, questRequestDisp_height), questRequest_scrollPosition, new Rect(0, 0, questRequestDisp_width-20, questRequestDisp_height + qR_scrollPos_Height));
			
				//____クエスト依頼ウィンドウの設置ロジック____//
				//依頼１
				if(qR_Select_flg[0] == false) GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				// Clicks during the slide-out change nothing. Row backgrounds for slots 0 to 4 are
				// drawn whether or not the slot holds a quest.
				if(GUI.Button(new Rect(questRequest1_x + qR_Bk_dx, questRequest1_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
				}
			
				// Only slots 0 to 4 are drawn while sliding out, with a reduced layout. The icon
				// sits at the row origin with no offset, there is no main-quest branch, and the
				// count is always followed by dicp_QuanKo.
				if(questManage_Player_cash.cuQuestAccept[0] != 0)
				{
					// Icon drawn at the bare row origin, without the qR_TyIcon offsets the open
					// list uses.
					GUI.DrawTexture(new Rect(questRequest1_x, questRequest1_y, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questTypeIcon);
					GUI.Label(new Rect(questRequest1_x + qR_TyName_dx, questRequest1_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
					GUI.Label(new Rect(questRequest1_x + qR_Name_dx, questRequest1_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
					GUI.Label(new Rect(questRequest1_x + qR_Prog_dx, questRequest1_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
					GUI.DrawTexture(new Rect(questRequest1_x + qR_CIcon_dx, questRequest1_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
					GUI.Label(new Rect(questRequest1_x + qR_Cash_dx, questRequest1_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[0]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
				}
				//依頼２
				if(qR_Select_flg[1]== false) GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				// Row 2 of the slide-out, drawn like row 1.
				if(GUI.Button(new Rect(questRequest2_x + qR_Bk_dx, questRequest2_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
				}
			
			// Slot 1 content, shown only when the slot is not 0.
			if(questManage_Player_cash.cuQuestAccept[1] != 0)
			{
				GUI.DrawTexture(new Rect(questRequest2_x, questRequest2_y, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questTypeIcon);
				GUI.Label(new Rect(questRequest2_x + qR_TyName_dx, questRequest2_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				GUI.Label(new Rect(questRequest2_x + qR_Name_dx, questRequest2_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.Label(new Rect(questRequest2_x + qR_Prog_dx, questRequest2_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				GUI.DrawTexture(new Rect(questRequest2_x + qR_CIcon_dx, questRequest2_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest2_x + qR_Cash_dx, questRequest2_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[1]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
				//依頼３
				if(qR_Select_flg[2]== false) GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest3_x + qR_Bk_dx, questRequest3_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
				}
		
			// Slot 2 content, shown only when the slot is not 0.
			if(questManage_Player_cash.cuQuestAccept[2] != 0)
			{
				GUI.DrawTexture(new Rect(questRequest3_x, questRequest3_y, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questTypeIcon);
				GUI.Label(new Rect(questRequest3_x + qR_TyName_dx, questRequest3_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				GUI.Label(new Rect(questRequest3_x + qR_Name_dx, questRequest3_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.Label(new Rect(questRequest3_x + qR_Prog_dx, questRequest3_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				GUI.DrawTexture(new Rect(questRequest3_x + qR_CIcon_dx, questRequest3_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest3_x + qR_Cash_dx, questRequest3_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[2]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
				
				//依頼４
				if(qR_Select_flg[3] == false) GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest4_x + qR_Bk_dx, questRequest4_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
				}
			
			// Slot 3 content, shown only when the slot is not 0.
			if(questManage_Player_cash.cuQuestAccept[3] != 0)
			{
				GUI.DrawTexture(new Rect(questRequest4_x, questRequest4_y, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questTypeIcon);
				GUI.Label(new Rect(questRequest4_x + qR_TyName_dx, questRequest4_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				GUI.Label(new Rect(questRequest4_x + qR_Name_dx, questRequest4_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.Label(new Rect(questRequest4_x + qR_Prog_dx, questRequest4_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				GUI.DrawTexture(new Rect(questRequest4_x + qR_CIcon_dx, questRequest4_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest4_x + qR_Cash_dx, questRequest4_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[3]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
				
				//依頼５
				if(qR_Select_flg[4] == false) GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonFal);
				else GUI.DrawTexture(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width, qR_Bk_height), qR_Bk_ButtonTru);
				if(GUI.Button(new Rect(questRequest5_x + qR_Bk_dx, questRequest5_y + qR_Bk_dy, qR_Bk_width-qR_Button_Mwdx, qR_Bk_height), string.Empty, "QuestRequest_Button")) //ボタンの横ポジション調整
				{
					//依頼ボタンフラグ
				}
			
			// Slot 4 content, the last slot drawn during the slide-out.
			if(questManage_Player_cash.cuQuestAccept[4] != 0)
			{
				GUI.DrawTexture(new Rect(questRequest5_x, questRequest5_y, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questTypeIcon);
				GUI.Label(new Rect(questRequest5_x + qR_TyName_dx, questRequest5_y + qR_TyName_dy, 100, 100), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questTypeName[lang_Set_No_copy], "QuestType"); //種類名のポジション補正
				GUI.Label(new Rect(questRequest5_x + qR_Name_dx, questRequest5_y + qR_Name_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questName[lang_Set_No_copy], "QuestRequest_Menu"); //クエスト名のポジション補正
				GUI.Label(new Rect(questRequest5_x + qR_Prog_dx, questRequest5_y + qR_Prog_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questProgress.ToString() + dicp_QuanKo[lang_Set_No_copy], "TextStyle_Money"); //クエスト進行状況のポジション補正
				GUI.DrawTexture(new Rect(questRequest5_x + qR_CIcon_dx, questRequest5_y + qR_CIcon_dy, 60, 60), questReward_moneyTex); //報酬金アイコンのポジション補正
				GUI.Label(new Rect(questRequest5_x + qR_Cash_dx, questRequest5_y + qR_Cash_dy, 250, 150), questDataBase.quest_DataBase[questManage_Player_cash.cuQuestAccept[4]].questRewardCash.ToString(), "TextStyle_Money");//報酬金額名のポジション補正
			}
			
			// Closes the slide-out scroll view. The detail background is drawn after it so it
			// keeps sliding down with the list.
			GUI.EndScrollView(); //外枠終了
			
			//クエスト詳細ウィンドウ背景
			GUI.DrawTexture(new Rect(qReqDisc_Bk_x, qReqDisc_Bk_y, qReqDisc_Bk_width, qReqDisc_Bk_height), qreqDisc_Bk_Tex);
			}
		}
		
		//ボタン連打防止
		if( timerBtn_flg == true && remainingTimerBtn + 3.5f < Time.time) timerBtn_flg = false;
	}
}
