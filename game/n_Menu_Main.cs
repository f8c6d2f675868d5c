/*
 * Draws the in-game main menu with Unity IMGUI: a corner button opens a panel of five tabs,
 * Status, Item, Equip, Mystic and Quest. Each tab has a flag here plus copy flags on sibling
 * components, and the tab methods set them together so one tab is on. Opening the menu turns off
 * the minimap system and its camera; the X button and CloseMenu turn them back on. While any shop
 * flag is set, nothing is drawn.
 */
using UnityEngine;

[ExecuteInEditMode]	
[System.Serializable]
public class n_Menu_Main : MonoBehaviour {
	
    /// <summary>
    /// Open state of the whole panel; the flags below it mark the active tab, with
    /// menuDressChange_flg serving as the Status tab flag, as the Status button and its highlight
    /// show.
    /// </summary>
    public bool menuMain_flg;
    public bool menuItem_flg;
    public bool menuEquip_flg;
    public bool menuMystic_flg;
    public bool menuDressChange_flg;    //ステータス・アイテム・装備・秘術の気分入れ替え
    public bool menuQuest_flg;
	public GUISkin custumSkin1;

	public GUIStyle Menu_OnOff_Style;
	
	public float Box_Width_Pos_x;		//Boxの左端
	public float Box_Height_Pos_y;		//Boxの上端
	public float Box_ScreenWidth_x=600;	//BoxのX幅
	public float Box_ScreenHeight_y=500;//BoxのY幅
	
	public float x;
	public float y;
	/// <summary>
	/// The button group is clipped to width_ by height_. Tabs sit at x 0, 200, 400, 600 and 800,
	/// each 192 wide and 80 tall, so showing all five needs width_ of at least 992; with the
	/// default 400 only Status and Item fit.
	/// </summary>
	public float width_=400;
	public float height_=100;
	
	/// <summary>
	/// Current top of the button group; Start places it at -70, above the screen top, and OnGUI
	/// eases it toward 0 while the menu is open.
	/// </summary>
	public float menuMain_y;
	Vector3 velocity = Vector3.zero;
	
	public int depth_gui;

    //ShopのMenu判定
    public bool shopItemMenu_copy_flg;          //ShopItemからMenuマネージャーへのコピーflg
    public bool shopGuildMenu_copy_flg;         //ShopGuildへのコピーflg
    public bool shopEquipMenu_copy_flg;         //ShopEquipへのコピーflg

	/// <summary>
	/// Offset of the Menu/X button measured from the right screen edge: with a 1280-wide screen and
	/// menuButton_x 130, the 115-wide button spans x 1150 to 1265.
	/// </summary>
	public float menuButton_x;
	public float menuButton_y;
	
	//Password,itemの取得
	public n_Inventory inventory_cash;
	//Password,inventory_Equipの取得
	public n_Inventory_Equip inventory_Equip_cash;
	//Password,mysticSystemの取得
	public n_MysticSystem mysticSystem_cash;

    //クエストのスクリプトを取得
    public n_QuestManage_Player questManage_Play_cash;

    //HP/MPゲージの一時的な有効無効(とりあえずのネコ手つくり)
    public n_HealthBar healthBar_cash;
    //ステータスの一時的な有効無効
    public n_StatusWindow statusWindow_cash;
	
	//ウィングコンパスでの帰還時のメニューOpen許可
	public bool wingReturn_flg;

    //pMenuShop
    //SE_AudioSystem/button_SE_DB
    public AudioSource pSE_AudioSource_cash;
    public n_pMenu_SE_DB pMenu_SE_DB_cash;

	
	
/// <summary>
/// Fills both sound caches from the object tagged SE_AudioSystem: its AudioSource plays the clips,
/// and the clip table comes from the object its n_SE_AudioSystem holds as pMenu_SE. Every button
/// sound plays through these, and Start calls this at its end.
/// </summary>
　　public void Cash_SE_AudioSystem(){
　　　　//SEキャッシュマネージャから
　　　　pSE_AudioSource_cash=GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent<AudioSource>();
　　　　//SEキャッシュマネージャからボタンDBへ
　　　　pMenu_SE_DB_cash=pSE_AudioSource_cash.GetComponent<n_SE_AudioSystem>().pMenu_SE.GetComponent<n_pMenu_SE_DB>();
　　}
　　
	/// <summary>
	/// Caches three siblings early and clears the shop flags so the menu can draw; Start fetches
	/// these three again along with the quest, health bar and status window components.
	/// </summary>
	public void Awake () {
		inventory_cash = GetComponent<n_Inventory> ();
		inventory_Equip_cash = GetComponent<n_Inventory_Equip> ();
		mysticSystem_cash = GetComponent<n_MysticSystem> ();

        shopItemMenu_copy_flg = false;        //Shop判定
        shopGuildMenu_copy_flg = false;
        shopEquipMenu_copy_flg = false;
	}
	public void Start (){
		menuMain_y = +20 - 90;
		menuMain_flg = false;
		menuItem_flg = false;
		menuEquip_flg = false;
		menuMystic_flg = false;
		menuDressChange_flg=false;
		menuQuest_flg =false;
		depth_gui = 50;
		
		// Every GetComponent in Start must find its component on this GameObject; a missing one
		// leaves a null, and the flag assignment after it throws.
		inventory_cash = GetComponent<n_Inventory> ();		//itemのメニューListの取得
		inventory_cash.menuItem_copy_flg = false;			//itemのメニューリストの有効無効
		
		inventory_Equip_cash = GetComponent<n_Inventory_Equip> ();		//inventory_EquipのメニューListの取得
		inventory_Equip_cash.menuEquip_copy_flg = false;		//inventory_Equipのメニューリストの有効無効
		
		mysticSystem_cash = GetComponent<n_MysticSystem> ();			//mysticSystemのメニューListの取得
		mysticSystem_cash.menuMystic_copy_flg = false;			//mysticSystemのメニューリストの有効無効

        questManage_Play_cash = GetComponent<n_QuestManage_Player>();
        questManage_Play_cash.menuQuest_copy_flg = false;
        healthBar_cash = GetComponent<n_HealthBar>();
        healthBar_cash.menuQuest_copy_flg = false;
        statusWindow_cash = GetComponent<n_StatusWindow>();
        statusWindow_cash.menuMain_copy_flg = false;
        statusWindow_cash.menuQuest_copy_flg = false;
        
	//******************************
	//Scripts_pMenuのサウンド取得
	//******************************
Cash_SE_AudioSystem();
	}
	
	//メニューを閉じるスクリプト
	public void Menu_OFF ()
	{
		// Clears only the open flag, the status window's copy and the Status tab; the other tab
		// flags stay as they were, so the X button and CloseMenu clear them right after.
		menuMain_flg = false;		//Menu_OnOffのOnOFF
		statusWindow_cash.menuMain_copy_flg = false;
		menuDressChange_flg=false;
	}
	
	/// <summary>
	/// Opening always selects the Status tab and tells the status window the menu is up; closing
	/// clears both. The else-if test works the same as a plain else.
	/// </summary>
	public void OnOffMenu(){
            if (!menuMain_flg)
            {
                menuMain_flg = true;		//Menu_OnOffのOnOFF
				statusWindow_cash.menuMain_copy_flg = true;
                menuDressChange_flg = true;
            }else if (menuMain_flg)
            {
                menuMain_flg = false;		//Menu_OnOffのOnOFF

                //Statusのメニュー有効無効
                statusWindow_cash.menuMain_copy_flg = false;
                menuDressChange_flg = false;
            }
	}
	
	public void OnOffMenuStatus(){
		menuItem_flg = false;		//会話ボーダー
		inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
        menuEquip_flg = false;		//会話ボーダー
       inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
        menuMystic_flg = false;		//会話ボーダー
		mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
		
		menuQuest_flg =false;
		questManage_Play_cash.menuQuest_copy_flg = false;
		healthBar_cash.menuQuest_copy_flg = false;
		statusWindow_cash.menuQuest_copy_flg = false;
		
		menuDressChange_flg=true;
	}
	
	/// <summary>
	/// Same pattern as the other tab methods: set this tab and its copy, clear the rest, then
	/// cancel any pending item selection so the tab opens with nothing chosen.
	/// </summary>
	public void OnOffMenuItem(){
		menuItem_flg = true;		//会話ボーダー
		inventory_cash.menuItem_copy_flg = true;	//itemのメニューリストの有効無効
        menuEquip_flg = false;		//会話ボーダー
        inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
        menuMystic_flg = false;		//会話ボーダー
		mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
	
		menuDressChange_flg=false;
		menuQuest_flg =false;
		
		questManage_Play_cash.menuQuest_copy_flg = false;
		healthBar_cash.menuQuest_copy_flg = false;
		statusWindow_cash.menuQuest_copy_flg = false;
		
		//戻って来た時に作動アイテム選択していた場合
		//使用アイテム選択ボタンを表示ステートだった場合
		inventory_cash.CancelItemSlot_ONflg_ALL();
	}
	
	public void OnOffMenuEquip(){
		menuItem_flg = false;		//会話ボーダー
		inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
        menuEquip_flg = true;		//会話ボーダー
        inventory_Equip_cash.menuEquip_copy_flg = true;	//会話ボーダー
        menuMystic_flg = false;		//会話ボーダー
		mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
		menuDressChange_flg=false;
		
		menuQuest_flg =false;
		questManage_Play_cash.menuQuest_copy_flg = false;
		healthBar_cash.menuQuest_copy_flg = false;
		statusWindow_cash.menuQuest_copy_flg = false;
		
		//戻って来た時に作動アイテム選択していた場合
		//使用アイテム選択ボタンを表示ステートだった場合
		inventory_Equip_cash.CancelItemSlot_ONflg_ALL();
	}
	
	public void OnOffMenuMystic(){
		menuItem_flg = false;		//会話ボーダー
		inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
        menuEquip_flg = false;		//会話ボーダー
       inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
        menuMystic_flg = true;		//会話ボーダー
		mysticSystem_cash.menuMystic_copy_flg = true;	//会話ボーダー
		menuDressChange_flg=false;
		
		menuQuest_flg =false;
		questManage_Play_cash.menuQuest_copy_flg = false;
		healthBar_cash.menuQuest_copy_flg = false;
		statusWindow_cash.menuQuest_copy_flg = false;
		
		//戻って来た時に作動アイテム選択していた場合
		//使用アイテム選択ボタンを表示ステートだった場合
		mysticSystem_cash.CancelMysticSlot_ONflg_ALL();
	}
    /// <summary>
    /// The Quest tab is mirrored into three components, the quest manager, the health bar and the
    /// status window. Each press also scrolls the request list back to the top and clears the
    /// request selection state.
    /// </summary>
    public void OnOffQuest()
    {
        menuItem_flg = false;		//会話ボーダー
        inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
        menuEquip_flg = false;		//会話ボーダー
        inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
        menuMystic_flg = false;		//会話ボーダー
        mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
        menuDressChange_flg = false;

        questManage_Play_cash.questRequest_scrollPosition = Vector2.zero;
        menuQuest_flg = true;
        questManage_Play_cash.menuQuest_copy_flg = true;
        healthBar_cash.menuQuest_copy_flg = true;
        statusWindow_cash.menuQuest_copy_flg = true;  

        //念のための初期化
        questManage_Play_cash.qR_ExComf_flg = false;
        questManage_Play_cash.Canssl_QR_Select_flg();
    }

	public void OnGUI(){
		GUI.depth = depth_gui;
		if(custumSkin1)GUI.skin = custumSkin1;
		// Starts from the current offset so easing continues from where it stopped; on the frame
		// the menu opens this is reset to -100, so the slide starts again from 100 above.
		float menuMain_y_pos = menuMain_y;
		
		// Any shop flag hides both the button and the panel without touching the menu flags, so
		// the menu comes back in the same state once all three are false.
		if (shopItemMenu_copy_flg == false && shopGuildMenu_copy_flg == false && shopEquipMenu_copy_flg == false)
        {
            //判定が衝突した時点で、OnOFF
            if (!menuMain_flg)
            {
                if (GUI.Button(new Rect(Screen.width - menuButton_x, menuButton_y, 115, 60), "Menu", Menu_OnOff_Style))
                {
                    // Plays the open sound, then turns off the minimap system and its camera; both
                    // need objects tagged KGFMap_System and KGFMap_System_Camera, and they stay
                    // off until the menu closes.
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuOpen);
					
					((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=false;
					((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled=false;

                    // Sets menuMain_flg, so the open-menu block below also draws in this same
                    // pass; then pending selections in the item, equipment and mystic lists are
                    // cancelled.
                    OnOffMenu();
                    menuMain_y_pos = -10 - 90;
                    //ウィンドウを閉じる際に使用アイテム選択解除　アクティブflgを落としておく
                    //itemInventoryに繋いでいたボタン表示を解除
                    inventory_cash.CancelItemSlot_ONflg_ALL();							//PMenu_Equip
                    inventory_Equip_cash.CancelItemSlot_ONflg_ALL();
                    mysticSystem_cash.CancelMysticSlot_ONflg_ALL();
                }
            }

            //メニューのOnOFF
            if (menuMain_flg)
            {
                //背景を暗くする
                GUI.Box(new Rect(-100, -100, Screen.width + 300, Screen.height + 300), "");

                //判定が衝突した時点で、OnOFF
                if (GUI.Button(new Rect(Screen.width - menuButton_x, menuButton_y, 115, 60), "X", Menu_OnOff_Style))
                {
                    // This close path matches CloseMenu apart from the close sound.
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuClose);
					
                    Menu_OFF();
                    //全てのインベントリリストを確認し、使用アイテム選択していたらキャンセル
                    //itemInventoryに繋いでいたボタン表示を解除
                    //computerにアイテム使用のキャンセル取り消し処理
                    menuItem_flg = false;		//会話ボーダー
                    inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
                    menuEquip_flg = false;		//会話ボーダー
                    inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
                    menuMystic_flg = false;		//会話ボーダー
                    mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
                    menuDressChange_flg = false;
                    menuQuest_flg = false;		//会話ボーダー
                    questManage_Play_cash.menuQuest_copy_flg = false;	//会話ボーダー
                    healthBar_cash.menuQuest_copy_flg = false;	//会話ボーダー
                    statusWindow_cash.menuQuest_copy_flg = false;	//会話ボーダー
					
					((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=true;
					((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled=true;
                }

                //下からニュッと表示
                menuMain_y = Mathf.SmoothDamp(menuMain_y_pos, 0, ref velocity.y, 0.2F, 300);
                //Menu Group始まりと同時に、クリック判定などの領域は
                //はじめに決めたx座標・y座標から始まっている、width横高さは　_yは現在地
                GUI.BeginGroup(new Rect(x, menuMain_y, width_, height_));
			
				
                if (GUI.Button(new Rect(0, 0, 192, 80), "Status", "custumButton1"))
                {
                    // The select sound plays only when the tab is not already active; the tab
                    // method still runs and reapplies the same state.
                    if (!menuDressChange_flg) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menu5Select);
                    OnOffMenuStatus();
                }
                if (GUI.Button(new Rect(200, 0, 192, 80), "Item", "custumButton1"))
                {
                    if (!menuItem_flg) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menu5Select);
                    OnOffMenuItem();
                }
                if (GUI.Button(new Rect(400, 0, 192, 80), "Equip", "custumButton1"))
                {
                    if (!menuEquip_flg) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menu5Select);
                    OnOffMenuEquip();
                }
                if (GUI.Button(new Rect(600, 0, 192, 80), "Mystic", "custumButton1"))
                {
                    if (!menuMystic_flg) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menu5Select);
                    OnOffMenuMystic();
                }
                if (GUI.Button(new Rect(800, 0, 192, 80), "Quest", "custumButton1"))
                {
                    if (!menuQuest_flg) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menu5Select);
                    OnOffQuest();
                }


                //一番奥にスタイル(気分)が入っている場合
                if (menuDressChange_flg == true) GUI.Button(new Rect(0, 0, 192, 80), "Status", "custumButton2");
                // The active tab gets a second button in the custumButton2 style, drawn over the
                // first as a highlight; its click result is ignored.
                if (menuItem_flg == true) GUI.Button(new Rect(200, 0, 192, 80), "Item", "custumButton2");
                if (menuEquip_flg == true) GUI.Button(new Rect(400, 0, 192, 80), "Equip", "custumButton2");
                if (menuMystic_flg == true) GUI.Button(new Rect(600, 0, 192, 80), "Mystic", "custumButton2");
                if (menuQuest_flg == true) GUI.Button(new Rect(800, 0, 192, 80), "Quest", "custumButton2");

                GUI.EndGroup();
            }
		}
	}
	
	/// <summary>
	/// Lets other code close the menu with the same state changes as the X button, without sound;
	/// it re-enables the minimap even if the menu was already closed.
	/// </summary>
	public void CloseMenu ()
	{
		Menu_OFF();
		
		menuItem_flg = false;		//会話ボーダー
		inventory_cash.menuItem_copy_flg = false;	//会話ボーダー
        menuEquip_flg = false;		//会話ボーダー
        inventory_Equip_cash.menuEquip_copy_flg = false;	//会話ボーダー
        menuMystic_flg = false;		//会話ボーダー
        mysticSystem_cash.menuMystic_copy_flg = false;	//会話ボーダー
        menuDressChange_flg = false;
        menuQuest_flg = false;		//会話ボーダー
        questManage_Play_cash.menuQuest_copy_flg = false;	//会話ボーダー
        healthBar_cash.menuQuest_copy_flg = false;	//会話ボーダー
        statusWindow_cash.menuQuest_copy_flg = false;	//会話ボーダー
		
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled=true;
		((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled=true;
	
	}
	
}
