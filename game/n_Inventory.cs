/*
 * Keeps the player's 64-slot item inventory and money, draws the item menu with Unity's
 * immediate-mode GUI, and runs item use and two teleport-home sequences. itemSlot and itemQuantity
 * are parallel arrays: slot i holds an item ID, with 0 meaning empty, and its count. AddItem fills
 * these arrays, SlotProcess spends from them, and AutoSortItem compacts them. OnGUI slides the
 * panel in while menuItem_copy_flg is set and draws four pages of 16 slots through
 * ItemButton_Set16; SlotProcess then shows details for the selected slot. Start must run before
 * OnGUI or any item use, because it caches the components and sound sources those paths
 * dereference.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Inventory : MonoBehaviour {
	
	//******** Define Public Variables
		//Multi Language Support
		public int lang_Set_No_copy;
      		/// <summary>
      		/// Both arrays are indexed by lang_Set_No_copy in SlotProcess, so they need an entry
      		/// for every language number that can be set.
      		/// </summary>
      		public string[] disp_SellingPrice = new string[2];
      		public string[] disp_Use = new string[2];
	
		/// <summary>
		/// While true, OnGUI draws the live, clickable item panel. Clearing it starts the
		/// one-second slide-out. Both return coroutines clear it.
		/// </summary>
		public bool menuItem_copy_flg;
	
		public bool menuMain_copy_flg;
      		public bool menuEquip_copy_flg;
	
		/// <summary>
		/// Each value is an item ID that is also used as an index into n_ItemData.usableItem, and 0
		/// marks an empty slot. itemQuantity uses the same index. Page 4 reads slots 48 to 63, so
		/// both arrays need at least 64 entries.
		/// </summary>
		public int[] itemSlot = new int[64];
		public int[] itemQuantity = new int[64];
		
		public GameObject player;
		/// <summary>
		/// Must carry an n_ItemData component. Start, UseItem and OnGUI each fetch it from here.
		/// </summary>
		public GameObject database;
		
		/// <summary>
		/// Money. Add_Money caps it at 999999, and DeathPlayer_Reduce_Values cuts it to two thirds.
		/// </summary>
		public int cash = 500;
		
		//Item Group
		public float itemGroup_x = 1700;
		/// <summary>
		/// Outer GUI group rectangle. Only its x (itemGroup_x) is animated by OnGUI; y, width and
		/// height stay as set.
		/// </summary>
		public float itemGroup_y;
		public float itemGroup_width;
		public float itemGroup_height;
		//Item Skeleton Black
		public float itemSkelBlack_x;
		/// <summary>
		/// Background box drawn inside the outer group, so these coordinates are relative to that
		/// group's top-left corner.
		/// </summary>
		public float itemSkelBlack_y;
		public float itemSkelBlack_width;
		public float itemSkelBlack_height;
		//Item Detail
		public float itemDiscrip_x;
		public float itemDiscrip_y;
		public float itemDiscrip_width;
		public float itemDiscrip_height;
		//Item Tabs Group 
		public float itemTabGr_x;
		public float itemTabGr_y;
		public float itemTabGr_width;
		public float itemTabGr_height;
	
	
		public GUIStyle textStyle_ItemTitle;
		public GUIStyle guiStyle_Item_Tab;
	
		public float testTex_x;
		public float testTex_y;
	
		/// <summary>
		/// Inner group that holds the page tabs and the 16 slot buttons. The tab and slot positions
		/// below are relative to it.
		/// </summary>
		public float itemsTabsGr_x;
		public float itemsTabsGr_y;
		public float itemsTabsGr_w;
		public float itemsTabsGr_h;
	
		/// <summary>
		/// Top-left of the 4x4 slot grid. Slots are 80x80 and sit on a 100-pixel pitch in both
		/// directions.
		/// </summary>
		public float items_x;
		public float items_y;
	
		/// <summary>
		/// Position of the first page tab. Each tab is 80x64, and each following tab is placed 100
		/// pixels further right.
		/// </summary>
		public float tabs_x;
		public float tabs_y;
	
		/// <summary>
		/// Top-left of the 180x180 enlarged icon that SlotProcess draws for the selected slot.
		/// </summary>
		public float bigItemImg_x;
		public float bigItemImg_y;
	
		public Texture2D bigItemImg_frame;
		// Prevent Duplication
		public bool[] DrawBigItemImg_flg = new bool[64];
	
		public GUIStyle itemsNameStyle;
      		public GUIStyle itemsDescriptionStyle;
      		public GUIStyle itemUseStyle;
      		public GUIStyle itemQuantityStyle;
	
		/// <summary>
		/// Exactly one of these is true at a time. Start selects page 1, and each tab button sets
		/// its own flag and clears the other three. Pages 1 to 4 show slots starting at 0, 16, 32
		/// and 48.
		/// </summary>
		public bool itemPage1_flg;
		public bool itemPage2_flg;
		public bool itemPage3_flg;
		public bool itemPage4_flg;
	
		public GUIStyle pageTabStyle;
      		/// <summary>
      		/// Drawn over the selected tab after the normal tabs, so the active page looks pressed.
      		/// </summary>
      		public GUIStyle pageTabStyle_ON;
	
		/// <summary>
		/// Only x is used, as the ref velocity for Mathf.SmoothDamp. It is kept as a field because
		/// SmoothDamp needs the velocity to carry over between calls.
		/// </summary>
		public Vector3 velocity_current_ItemGroup = Vector3.zero;
      		/// <summary>
      		/// Holds the Time.time of the last OnGUI pass that drew the open panel. The closing
      		/// animation keeps drawing until one second after this value.
      		/// </summary>
      		public float item_GroupMenu_RemainingTime;
	
		/// <summary>
		/// Frame drawn over whichever slot has its DrawBigItemImg_flg set.
		/// </summary>
		public Texture2D currentSelectItem_Tex;
		/// <summary>
		/// Applied to GUI.skin only when assigned. The "CompItem_Name" and "CompItem_Descript"
		/// styles used in SlotProcess are looked up in the active skin.
		/// </summary>
		public GUISkin guiSkin_self;
	
		public Texture2D selItem_BKTex;
		public float selItem_BKTex_x;
		public float selItem_BKTex_y;
		public float selItem_BKTex_width;
		public float selItem_BKTex_height;
	
		public float itemName_x;
		public float itemName_y;
		public float itemName_width;
		public float itemName_height;
	
		/// <summary>
		/// Rectangle for the selling-price label, which shows half the item's price.
		/// </summary>
		public float selItem_Val_x;
		public float selItem_Val_y;
		public float selItem_Val_width;
		public float selItem_Val_height;
	
		/// <summary>
		/// Rectangle for the first description box. The second and third boxes use the same
		/// rectangle moved down by kaigou_Dist and by 2*kaigou_Dist.
		/// </summary>
		public float itemDescri_x;
		public float itemDescri_y;
		public float itemDescri_width;
		public float itemDescri_height;
	
		/// <summary>
		/// Top-left of the 180x80 Use button in the details pane.
		/// </summary>
		public float useButton_x;
		public float useButton_y;
	
		/// <summary>
		/// Both return coroutines spawn this 0.2 units above the player's position, using the
		/// player's rotation.
		/// </summary>
		public GameObject teleportParticle1;
		public GameObject teleportParticle2;
	
		public GameObject mainCamera_cash;
		public FadeInOut_White fadeInOut_White_cash;
	
      		public SceneName_Type  sceneMusicName;
	
		/// <summary>
		/// Start fills the references from here down by locating the object tagged Player_Manage
		/// and reading its components.
		/// </summary>
		public GameObject player_Manage_cash;
		public n_Menu_Main    menu_Main_cash;
		public n_StatusWindow statusWindow_cash;
		public n_Inventory_Equip inventory_Equip_cash;
		public n_MysticSystem    mysticSystem_cash;
		public n_QuestManage_Player questManage_Play_cash;
		public n_HealthBar healthBar_cash;
	
		/// <summary>
		/// Scene that SceneChange loads.
		/// </summary>
		public string next_SceneField_Name;
	
		/// <summary>
		/// Spawned when a healing item is pressed during free battle. In that case the item is not
		/// used.
		/// </summary>
		public GameObject Msg_NotHealItem_PopUp_Prefab;
		/// <summary>
		/// Taken from Player_Manage in Start. UseItem clears its FB_Running_flg when the return
		/// item is used.
		/// </summary>
		n_FreeBattle_Setting freeBattle_Setting_cash;
	
		/// <summary>
		/// Vertical spacing between the three stacked description boxes.
		/// </summary>
		public float kaigou_Dist;
	
		// pSE
		public AudioSource pSE_AudioSource_cash;
		/// <summary>
		/// Holds the menu sound clips (pageTab, menuSelect, teleportStart) played through
		/// pSE_AudioSource_cash.
		/// </summary>
		public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	//******** Define Public Functions
		// Multi Language Support
		public virtual void Language_Set_No_Change(int lang_Set_No){
			// Sets the index used for every language-dependent array in SlotProcess.
			lang_Set_No_copy = lang_Set_No;
		}
	
		public virtual void Init_Lang_Set(){
			// Copies the current language number from n_Language_Controll on the Player_Manage
			// object. If no object has that tag, the chained GetComponent call throws.
			lang_Set_No_copy = GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_Language_Controll>().lang_Set_No;
		}
	
		//pSE_AudioSource_cash
		public virtual void Cash_SE_AudioSystem(){
			// Finds the AudioSource on the SE_AudioSystem object, then reaches the menu sound
			// database through n_SE_AudioSystem.pMenu_SE. Every PlayOneShot in this class relies
			// on both references.
			pSE_AudioSource_cash  = GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)) as AudioSource;
			pMenu_SE_DB_cash = pSE_AudioSource_cash.GetComponent<n_SE_AudioSystem>().pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)) as n_pMenu_SE_DB;
		}
	
		public virtual void Start () {
	
			n_ItemData dataItem = database.GetComponent(typeof(n_ItemData)) as n_ItemData;
	
			// Clears the four stat bonuses on the n_Player_Status_Manage attached to this same
			// GameObject. That component must be present, or Start throws here.
			GetComponent<n_Player_Status_Manage>().addAtk  = 0;
			GetComponent<n_Player_Status_Manage>().addDef  = 0;
			GetComponent<n_Player_Status_Manage>().addMatk = 0;
			GetComponent<n_Player_Status_Manage>().addMdef = 0;
	
			// Select Item Page
			itemPage1_flg = true;
			// Page 1 starts selected, so OnGUI shows slots 0 to 15 first.
			itemPage2_flg = false;
			itemPage3_flg = false;
			itemPage4_flg = false;
	
			// Puts the panel back at its off-screen x, so the first open slides in from the right.
			itemGroup_x = 1700;
	
			mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
			// The fade component on the main camera, used by both return coroutines for the white
			// fade-out.
			fadeInOut_White_cash = mainCamera_cash.GetComponent(typeof(FadeInOut_White)) as FadeInOut_White;
	
			player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
			menu_Main_cash = player_Manage_cash.GetComponent(typeof(n_Menu_Main)) as n_Menu_Main;
			statusWindow_cash = player_Manage_cash.GetComponent(typeof(n_StatusWindow)) as n_StatusWindow;
			inventory_Equip_cash = player_Manage_cash.GetComponent(typeof(n_Inventory_Equip)) as n_Inventory_Equip;
			mysticSystem_cash = player_Manage_cash.GetComponent(typeof(n_MysticSystem)) as n_MysticSystem;
			questManage_Play_cash =  player_Manage_cash.GetComponent(typeof(n_QuestManage_Player)) as n_QuestManage_Player;
	
			healthBar_cash =  player_Manage_cash.GetComponent(typeof(n_HealthBar)) as n_HealthBar;
	
			// Language and sound setup run last. Init_Lang_Set looks up Player_Manage again by tag
			// instead of using player_Manage_cash.
			freeBattle_Setting_cash = player_Manage_cash.GetComponent(typeof(n_FreeBattle_Setting)) as n_FreeBattle_Setting;
			// Language  Setting
			Init_Lang_Set();
			Cash_SE_AudioSystem();
		}
	
		// Use Item
		public virtual bool UseItem(int id){
			n_ItemData dataItem = database.GetComponent(typeof(n_ItemData)) as n_ItemData;
			bool return_flg = false;
			
			if(dataItem.usableItem[id].itemID == 1 
	                   || dataItem.usableItem[id].itemID == 13 
	                   || dataItem.usableItem[id].itemID == 57 
	                   || dataItem.usableItem[id].itemID ==  64 
	                   || dataItem.usableItem[id].itemID ==  63 
	                   || dataItem.usableItem[id].itemID ==  65){
	                  return_flg = GetComponent<n_Player_Status_Manage>().Heal(dataItem.usableItem[id].hpRecover 
	                                                                                       , dataItem.usableItem[id].mpRecover);
			}else if(dataItem.usableItem[id].itemID ==  27){
				
				// The return item is refused while an object tagged Tutorial_Detect_1st exists.
				// The false result leaves the quantity unchanged.
				if(GameObject.FindGameObjectWithTag("Tutorial_Detect_1st") == null){
					freeBattle_Setting_cash.FB_Running_flg = false;  // Cancel FreeBattle
					return_flg = true;
					// The coroutine runs over the next two seconds, while the true result lets
					// SlotProcess subtract the item right away.
					StartCoroutine(ReturnWing());
				}
			}
	
			return return_flg;
		}
	
		/// <summary>
		/// Sets up the home spawn point and return flags, then closes every menu, enables the map,
		/// and plays the teleport sound and particle. After one second it destroys the free-battle
		/// source objects and starts the white fade. After another second it clears battle mode and
		/// loads the next scene.
		/// </summary>
		public virtual IEnumerator ReturnWing(){
			GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_Scene_Field_Manage scene_Field_Manage_cash = player_cash.GetComponent(typeof(n_Scene_Field_Manage)) as n_Scene_Field_Manage;
		// Spawn number 1 is where the player appears after the scene loads.
		scene_Field_Manage_cash.SceneField_PlayerSpawn_No = 1;
			player_cash.GetComponent<ThirdPersonController>().guildShopMenuMain_copy_flg = true;
			player_cash.GetComponent<n_ThirdPersonController_normal>().guildShopMenuMain_copy_flg = true;
		
			// Sets the return flag on this object's n_Menu_Main, which is read through
			// GetComponent here rather than through menu_Main_cash from Player_Manage.
			GetComponent<n_Menu_Main>().wingReturn_flg = true;
			GetComponent<n_Player_Status_Manage>().wingReturn_flg = true;
			// Nomal Area Char Active
			GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>().charSeparate_SceneName = "Home_Area_1";
	
	
			// This is an else-if chain, so only the first of these four NPC menus found in the
			// scene gets the return flag. The crystal checkpoint below is checked separately and
			// can be flagged as well.
			if(GameObject.FindGameObjectWithTag("Home_char")){
				GameObject.FindGameObjectWithTag("Home_char").GetComponent<n_HomeMenu_Main>().wingReturn_flg = true;
			}else if(GameObject.FindGameObjectWithTag("Merchant_ShopItem")){
				GameObject.FindGameObjectWithTag("Merchant_ShopItem").GetComponent<n_ShopMenu_Main>().wingReturn_flg = true;
			}else if(GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy")){
				GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy").GetComponent<n_ShopMenu_Main_EQ>().wingReturn_flg = true;
			}else if(GameObject.FindGameObjectWithTag("Guild_female")){
				GameObject.FindGameObjectWithTag("Guild_female").GetComponent<n_GuildMenu_Main>().wingReturn_flg = true;
			}
			if(GameObject.FindGameObjectWithTag("CrystalBlue_CheckPoint")){
				GameObject.FindGameObjectWithTag("CrystalBlue_CheckPoint").GetComponent<n_Crystal_TopMenu>().wingReturn_flg = true;
			}
	
	
			// Whtite Out
			scene_Field_Manage_cash.whiteFade_flg = true;
	
			// Page Reset
			menu_Main_cash.menuMain_flg = false;
			// Each menu is closed on both sides: the n_Menu_Main flag and the copy flag that each
			// window reads.
			statusWindow_cash.menuMain_copy_flg = false;
			menu_Main_cash.menuDressChange_flg = false;
	
	
			menu_Main_cash.menuItem_flg = false;
	          	// Clearing this starts this panel's slide-out in OnGUI, which runs during the
	          	// one-second waits below.
	          	menuItem_copy_flg = false;
	
			menu_Main_cash.menuEquip_flg = false;
			inventory_Equip_cash.menuEquip_copy_flg = false;
	
			menu_Main_cash.menuMystic_flg = false;
			mysticSystem_cash.menuMystic_copy_flg = false;
	
			menu_Main_cash.menuQuest_flg = false;
			questManage_Play_cash.menuQuest_copy_flg = false;
			healthBar_cash.menuQuest_copy_flg = false;
			statusWindow_cash.menuQuest_copy_flg = false;
	
			// Turns the map system and its camera back on. Both tagged objects must exist, or
			// these lines throw.
			GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent<KGFMapSystem>().enabled = true;
            		GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent<Camera>().enabled = true;
	
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportStart);
	
			//Particle  player
			float H_ajast = 0.2f;
			// The particle spawns 0.2 units above the player's feet. For example, a player at y =
			// 3.0 gets the effect at y = 3.2.
			Vector3 genePosition = player_cash.transform.position;
			genePosition.y = genePosition.y + H_ajast;
			Instantiate(teleportParticle1, genePosition, player_cash.transform.rotation);
				//effect time
			yield return new WaitForSeconds(1);
	
			// FB_DB_Source Destroy
			if(GameObject.FindGameObjectWithTag("FB_Enemy_DB_Src")){
				// Only one object per tag is removed, and only if it exists.
				GameObject.FindGameObjectWithTag("FB_Enemy_DB_Src").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
			}
	
			// FB_DB_Source Destroy
			if(GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New")){
				GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
			}
	
			//White Fade Out
			fadeInOut_White_cash.fadeOut_White();
			// This second wait lets the white fade play out before the scene switch.
			yield return new WaitForSeconds(1);
	
			// Battle mode is cleared on the Player found by tag right before the scene load.
			GameObject.FindGameObjectWithTag("Player").GetComponent<n_ChangePlayerBattleMode>().Clear_BattleMode();
			Application.LoadLevel("BGM_Ready_Meluvia");
	
		}
	
		public virtual void SceneChange(){
			// Loads the scene named in next_SceneField_Name.
			Application.LoadLevel(next_SceneField_Name);
		}
	
		// Init. Start
		public virtual void OnGUI () {
	
			// Fetched on every GUI event. OnGUI can run several times per frame, once for each
			// layout, repaint and input event.
			n_ItemData dataItem = database.GetComponent(typeof(n_ItemData)) as n_ItemData;
	
			if(guiSkin_self) {
				GUI.skin = guiSkin_self;
			}
	
			// The x from before this event, used as the SmoothDamp starting point in both
			// branches.
			float current_itemGroup_X = itemGroup_x;
	
			if(menuItem_copy_flg == true){
				// Eases x toward 347.7 with a smooth time of 0.1 s and a top speed of 100*27 =
				// 2700 px/s. From 1700, the 1352.3 px trip takes at least 1352.3/2700 ≈ 0.5 s.
				itemGroup_x = Mathf.SmoothDamp(current_itemGroup_X, 347.7f, ref velocity_current_ItemGroup.x, 0.1f, 100*27);
				// Everything drawn until the matching EndGroup is positioned relative to this
				// rectangle, so the whole panel moves with itemGroup_x.
				GUI.BeginGroup (new Rect (itemGroup_x, itemGroup_y, itemGroup_width, itemGroup_height));
				GUI.Box(new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width,itemSkelBlack_height),"");
	
				GUI.BeginGroup (new Rect (itemsTabsGr_x, itemsTabsGr_y, itemsTabsGr_w, itemsTabsGr_h));
			
			// A click plays the page sound only when switching to a different page, then makes
			// this page the only selected one. The other three tabs follow the same pattern.
			if(GUI.Button (new Rect (tabs_x, tabs_y, 80,64),"Page1" ,pageTabStyle)){
			    	if(itemPage1_flg == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			    	}
				itemPage1_flg = true;
				itemPage2_flg = false; 
				itemPage3_flg = false; 
				itemPage4_flg = false;
			}
	
			if(GUI.Button (new Rect (tabs_x + 100, tabs_y, 80,64),"Page2" ,pageTabStyle)){
			    	if(itemPage2_flg == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			    	}
				itemPage1_flg = false;
				itemPage2_flg = true; 
				itemPage3_flg = false; 
				itemPage4_flg = false;
			}
		
			if(GUI.Button (new Rect (tabs_x + 200, tabs_y, 80,64),"Page3" ,pageTabStyle)){
			   	if(itemPage3_flg == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			    	}
				itemPage1_flg = false;
				itemPage2_flg = false; 
				itemPage3_flg = true; 
				itemPage4_flg = false;
			}
	
			if(GUI.Button (new Rect (tabs_x + 300, tabs_y, 80,64),"Page4" ,pageTabStyle)){
			    	if(itemPage4_flg == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);
			    	}
				itemPage1_flg = false;
				itemPage2_flg = false; 
				itemPage3_flg = false; 
				itemPage4_flg = true;
			}
	
			//Sleect Tab Color Down
			if(itemPage1_flg == true){
				// An overlay in the ON style on top of the clickable tab. A click on it is
				// ignored, because the clickable tab underneath already handles it.
				GUI.Button (new Rect (tabs_x, tabs_y, 80,64),"Page1" ,pageTabStyle_ON);
			}
	
			if(itemPage2_flg == true){
				GUI.Button (new Rect (tabs_x + 100, tabs_y, 80,64),"Page2" ,pageTabStyle_ON);
			}
	
			if(itemPage3_flg == true){
				GUI.Button (new Rect (tabs_x + 200, tabs_y, 80,64),"Page3" ,pageTabStyle_ON);
			}
	
			if(itemPage4_flg == true){
				GUI.Button (new Rect (tabs_x + 300, tabs_y, 80,64),"Page4" ,pageTabStyle_ON);
			}
				//********
				if(itemPage1_flg == true){
					// Only the selected page's 16 slots are drawn.
					ItemButton_Set16(0,dataItem);
				}
				if(itemPage2_flg == true){
					ItemButton_Set16(16,dataItem);
				}
				if(itemPage3_flg == true){
					ItemButton_Set16(32,dataItem);
				}
				if(itemPage4_flg == true){
					ItemButton_Set16(48,dataItem);
				}
				// Closes the tabs group, so SlotProcess draws in the outer group's coordinates.
				GUI.EndGroup();
	
				// The details pane and Use button appear only in this open branch.
				SlotProcess(dataItem);
	
			GUI.EndGroup();
			// Refreshed on every open pass. When the flag clears, the slide-out below runs for one
			// second after the last open pass.
			item_GroupMenu_RemainingTime = Time.time;
	
			}
	
			// Runs after closing for up to one second. If the panel closes at Time.time 10.0, it
			// is drawn until Time.time passes 11.0. Tab clicks are ignored here, and no details
			// pane is drawn.
			if((menuItem_copy_flg == false)&&((item_GroupMenu_RemainingTime +1) > Time.time)){
					// Same easing as opening, but toward the off-screen x of 1700.
					itemGroup_x = Mathf.SmoothDamp(current_itemGroup_X, 1700, ref velocity_current_ItemGroup.x, 0.1f, 100*27);
				GUI.BeginGroup (new Rect (itemGroup_x, itemGroup_y, itemGroup_width, itemGroup_height));
				GUI.Box(new Rect (itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width,itemSkelBlack_height),"");
			
				GUI.BeginGroup (new Rect (itemsTabsGr_x, itemsTabsGr_y, itemsTabsGr_w, itemsTabsGr_h));
				
				GUI.Button (new Rect (tabs_x, tabs_y, 80,64),"Page1" ,pageTabStyle);
				GUI.Button (new Rect (tabs_x + 100, tabs_y, 80,64),"Page2" ,pageTabStyle);
				GUI.Button (new Rect (tabs_x + 200, tabs_y, 80,64),"Page3" ,pageTabStyle);
				GUI.Button (new Rect (tabs_x + 300, tabs_y, 80,64),"Page4" ,pageTabStyle);
	
				if(itemPage1_flg == true){
					ItemButton_Set16(0,dataItem);
				}
				if(itemPage2_flg == true){
					ItemButton_Set16(16,dataItem);
				}
				if(itemPage3_flg == true){
					ItemButton_Set16(32,dataItem);
				}
				if(itemPage4_flg == true){
					ItemButton_Set16(48,dataItem);
				}
				GUI.EndGroup();
			
				GUI.EndGroup();
			}
		}
	
		// Display False the Other Items Image
		public virtual void CancelItemSlot_ONflg(int id){
			// Clears every selection flag except id. This keeps at most one slot selected, and
			// SlotProcess shows only the first flag it finds.
			for(int i = 0; i < DrawBigItemImg_flg.Length; i++){
				if(i != id){
					DrawBigItemImg_flg[i] = false;
				}
			}
		}
	
		public virtual void CancelItemSlot_ONflg_ALL(){
			// Clears every selection, so SlotProcess draws only its background.
			for(int i = 0; i < DrawBigItemImg_flg.Length; i++){
					DrawBigItemImg_flg[i] = false;
			}
		}
	
		/// <summary>
		/// Draws the details background, then looks for the first slot whose selection flag is set.
		/// For that slot it shows the large icon, name, selling price, three description boxes and,
		/// for available items, a Use button. The break stops after the first match, so only one
		/// item's details are drawn.
		/// </summary>
		public virtual void SlotProcess(n_ItemData dataItem){
			
			bool T_flg = true;
	
			// BattleMenu and FreeBattle
			bool FB_flg = GetComponent<n_FreeBattle_Setting>().FB_Running_flg;
	
			GUI.DrawTexture(new Rect (selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);
	
			for(int i = 0; i < DrawBigItemImg_flg.Length; i++){
				if(DrawBigItemImg_flg[i] == T_flg){
					GUI.DrawTexture(new Rect (bigItemImg_x, bigItemImg_y, 180, 180), dataItem.usableItem[itemSlot[i]].icon);
					GUI.Label(new Rect (itemName_x, itemName_y,    itemName_width, itemName_height),dataItem.usableItem[itemSlot[i]].itemName[lang_Set_No_copy],"CompItem_Name");
					// The price shown is half the item price, using integer division. A price of
					// 75 shows as 37.
					GUI.Label(new Rect (selItem_Val_x, selItem_Val_y, selItem_Val_width, selItem_Val_height),disp_SellingPrice[lang_Set_No_copy] + "  " + ((dataItem.usableItem[itemSlot[i]].price/2).ToString()),"CompItem_Descript");
	
					GUI.Box(new Rect (itemDescri_x, itemDescri_y,                           itemDescri_width, itemDescri_height),dataItem.usableItem[itemSlot[i]].description[lang_Set_No_copy] ,"CompItem_Descript");
					// The three description lines are stacked at y, y + kaigou_Dist and y +
					// 2*kaigou_Dist.
					GUI.Box(new Rect (itemDescri_x, itemDescri_y + kaigou_Dist,             itemDescri_width, itemDescri_height),dataItem.usableItem[itemSlot[i]].description_2[lang_Set_No_copy],"CompItem_Descript");
					GUI.Box(new Rect (itemDescri_x, itemDescri_y + (kaigou_Dist*2),         itemDescri_width, itemDescri_height),dataItem.usableItem[itemSlot[i]].description_3[lang_Set_No_copy],"CompItem_Descript");
			
					// Items not marked available show their details but no Use button.
					if(dataItem.usableItem[itemSlot[i]].available == true){
						if(GUI.Button(new Rect(useButton_x, useButton_y, 180 ,80) ,disp_Use[lang_Set_No_copy],itemUseStyle)){
							// Not Heal Item Pop-up
							if( FB_flg == true && dataItem.usableItem[itemSlot[i]].hpRecover > 0 ){
								Instantiate(Msg_NotHealItem_PopUp_Prefab);
							}else{
							//UseItem
							bool getRetunValue_flg = false;
							// The item ID stored in slot i is passed as the usableItem index.
							getRetunValue_flg = UseItem(itemSlot[i]);
							if(getRetunValue_flg == true){
								// The guard keeps the count from going below zero.
								if(itemQuantity[i] > 0){
									itemQuantity[i] = itemQuantity[i] - 1;
								}
								// When the stack runs out, the slot is emptied and AutoSortItem
								// moves each later item forward. For example, if slot 3 empties,
								// the item in slot 4 moves into slot 3, so the pages keep no gaps.
								if(itemQuantity[i] <= 0){
									itemSlot[i] = 0;
									itemQuantity[i] = 0;
									AutoSortItem();
								}
							 }
							}
							// Any press clears the selection, whether the item was used, refused
							// or left unchanged, and this closes the details pane.
							DrawBigItemImg_flg[i] = false;
						}
					}
			
					break;
				}
			}
		}
	
		/// <summary>
		/// Draws 16 slots, from start_num to start_num+15, as a 4x4 grid. Slot k of the page sits
		/// at column k%4 and row k/4, 100 px apart, so k = 6 is drawn at items_x+200, items_y+100.
		/// Each slot draws its icon button, a selection frame and a count label. Empty slots hold
		/// ID 0, so they show usableItem[0].icon.
		/// </summary>
		public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem){
	
			bool T_flg = true;
	
			//Icon 1
			if(GUI.Button(new Rect(items_x, items_y, 80 ,80) ,dataItem.usableItem[itemSlot[start_num]].icon)){
				// The select sound plays only when the slot was not already selected, so repeated
				// clicks stay silent.
				if(DrawBigItemImg_flg[start_num] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			
		            DrawBigItemImg_flg[start_num] = true;
		            // CancelItemSlot_ONflg skips the index it is given, so the flag set on the
		            // line above stays on while all others clear.
		            CancelItemSlot_ONflg(start_num);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num] == T_flg){
				// Drawn after the button so the frame sits on top of the icon.
				GUI.DrawTexture(new Rect (items_x, items_y, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num] >0){
				// The count goes in the slot's lower-right area, 65 px right and 55 px down, and
				// is hidden when it is 0.
				GUI.Label(new Rect (items_x + 65, items_y+ 55,40, 40),itemQuantity[start_num].ToString(),itemQuantityStyle);
			}
	
			//Icon2
			if(GUI.Button(new Rect(items_x + 100, items_y, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+1]].icon)){
				if(DrawBigItemImg_flg[start_num + 1] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
	
			        DrawBigItemImg_flg[start_num + 1] = true;
			        CancelItemSlot_ONflg(start_num + 1);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 1] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 100, items_y, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 1] >0){
				GUI.Label(new Rect (items_x + 65 + 100, items_y+ 55,40, 40),itemQuantity[start_num + 1].ToString(),itemQuantityStyle);
			}
			
			//Icon3
			if(GUI.Button(new Rect(items_x + 200, items_y, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+2]].icon)){
				if(DrawBigItemImg_flg[start_num + 2] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
	
			        DrawBigItemImg_flg[start_num + 2] = true;
			        CancelItemSlot_ONflg(start_num + 2);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 2] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 200, items_y, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+2] >0){
				GUI.Label(new Rect (items_x + 65 + 200, items_y+ 55,40, 40),itemQuantity[start_num + 2].ToString(),itemQuantityStyle);
			}
	
			//Icon4
			if(GUI.Button(new Rect(items_x + 300, items_y, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+3]].icon)){
				if(DrawBigItemImg_flg[start_num + 3] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			   	}
	
			        DrawBigItemImg_flg[start_num + 3] = true;
			        CancelItemSlot_ONflg(start_num + 3);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 3] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 300, items_y, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+3] >0){
				GUI.Label(new Rect (items_x + 65 + 300, items_y+ 55,40, 40),itemQuantity[start_num + 3].ToString(),itemQuantityStyle);
			}
			
			//Icon5
			if(GUI.Button(new Rect(items_x, items_y + 100, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+4]].icon)){
				if(DrawBigItemImg_flg[start_num + 4] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			
			        DrawBigItemImg_flg[start_num + 4] = true;
			        CancelItemSlot_ONflg(start_num + 4);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 4] == T_flg){
				GUI.DrawTexture(new Rect (items_x, items_y + 100, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+4] >0){
				// The second row repeats the first row's layout 100 px lower. Rows three and four
				// follow at +200 and +300.
				GUI.Label(new Rect (items_x + 65, items_y + 55 + 100,40, 40),itemQuantity[start_num + 4].ToString(),itemQuantityStyle);
			}
			
			//Icon6
			if(GUI.Button(new Rect(items_x + 100, items_y + 100, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+5]].icon)){
				if(DrawBigItemImg_flg[start_num + 5] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			   	}
			
			        DrawBigItemImg_flg[start_num + 5] = true;
			        CancelItemSlot_ONflg(start_num + 5);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 5] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 100, items_y + 100, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+5] >0){
				GUI.Label(new Rect (items_x + 65 + 100, items_y + 55 + 100,40, 40),itemQuantity[start_num + 5].ToString(),itemQuantityStyle);
			}
			
			//Icon7
			if(GUI.Button(new Rect(items_x + 200, items_y + 100, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+6]].icon)){
				if(DrawBigItemImg_flg[start_num + 6] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			  
			        DrawBigItemImg_flg[start_num + 6] = true;
			        CancelItemSlot_ONflg(start_num + 6);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 6] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 200, items_y + 100, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+6] >0){
				GUI.Label(new Rect (items_x + 65 + 200, items_y + 55 + 100,40, 40),itemQuantity[start_num + 6].ToString(),itemQuantityStyle);
			}
			
			//Icon8
			if(GUI.Button(new Rect(items_x + 300, items_y + 100, 80 ,80) ,dataItem.usableItem[itemSlot[start_num+7]].icon)){
				if(DrawBigItemImg_flg[start_num + 7] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			     
			        DrawBigItemImg_flg[start_num + 7] = true;
			        CancelItemSlot_ONflg(start_num + 7);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 7] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 300, items_y + 100, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+7] >0){
				GUI.Label(new Rect (items_x + 65 + 300, items_y + 55 + 100,40, 40),itemQuantity[start_num + 7].ToString(),itemQuantityStyle);
			}
			
			//Icon9
			if(GUI.Button(new Rect(items_x, items_y + 200, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 8]].icon)){
				if(DrawBigItemImg_flg[start_num + 8] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			
			        DrawBigItemImg_flg[start_num + 8] = true;
			        CancelItemSlot_ONflg(start_num + 8);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 8] == T_flg){
				GUI.DrawTexture(new Rect (items_x, items_y + 200, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num+8] >0){
				GUI.Label(new Rect (items_x + 65, items_y + 55 + 200,40, 40),itemQuantity[start_num + 8].ToString(),itemQuantityStyle);
			}
		
			//Icon10
			if(GUI.Button(new Rect(items_x + 100, items_y + 200, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 9]].icon)){
				if(DrawBigItemImg_flg[start_num + 9] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			
			        DrawBigItemImg_flg[start_num + 9] = true;
			        CancelItemSlot_ONflg(start_num + 9);// Call
			}
	
			//Frame
			if(DrawBigItemImg_flg[start_num + 9] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 100, items_y + 200, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 9] >0){
				// Third row, slots start_num+8 to start_num+11.
				GUI.Label(new Rect (items_x + 65 + 100, items_y + 55 + 200,40, 40),itemQuantity[start_num + 9].ToString(),itemQuantityStyle);
			}
			
			//Icon11
			if(GUI.Button(new Rect(items_x + 200, items_y + 200, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 10]].icon)){
				if(DrawBigItemImg_flg[start_num + 10] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			   	}
			 
			        DrawBigItemImg_flg[start_num + 10] = true;
			        CancelItemSlot_ONflg(start_num + 10);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 10] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 200, items_y + 200, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 10] >0){
				GUI.Label(new Rect (items_x + 65 + 200, items_y + 55 + 200,40, 40),itemQuantity[start_num + 10].ToString(),itemQuantityStyle);
			}
			
			//Icon12
			if(GUI.Button(new Rect(items_x + 300, items_y + 200, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 11]].icon)){
				if(DrawBigItemImg_flg[start_num + 11] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			
			        DrawBigItemImg_flg[start_num + 11] = true;
			        CancelItemSlot_ONflg(start_num + 11);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 11] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 300, items_y + 200, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 11] >0){
				GUI.Label(new Rect (items_x + 65 + 300, items_y + 55 + 200,40, 40),itemQuantity[start_num + 11].ToString(),itemQuantityStyle);
			}
			
			//Icon13
			if(GUI.Button(new Rect(items_x, items_y + 300, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 12]].icon)){
				if(DrawBigItemImg_flg[start_num + 12] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			      
			        DrawBigItemImg_flg[start_num + 12] = true;
			        CancelItemSlot_ONflg(start_num + 12);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 12] == T_flg){
				GUI.DrawTexture(new Rect (items_x, items_y + 300, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 12] >0){
				GUI.Label(new Rect (items_x + 65, items_y + 55 + 300,40, 40),itemQuantity[start_num + 12].ToString(),itemQuantityStyle);
			}
			
			//Icon14
			if(GUI.Button(new Rect(items_x + 100, items_y+ 300, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 13]].icon)){
				if(DrawBigItemImg_flg[start_num + 13] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
			   
			        DrawBigItemImg_flg[start_num + 13] = true;
			        CancelItemSlot_ONflg(start_num + 13);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 13] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 100, items_y+ 300, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 13] >0){
				// Fourth row, slots start_num+12 to start_num+15. The last slot on page 4 is index
				// 63.
				GUI.Label(new Rect (items_x + 65 + 100, items_y + 55 + 300,40, 40),itemQuantity[start_num + 13].ToString(),itemQuantityStyle);
			}
			
			//Icon15
			if(GUI.Button(new Rect(items_x + 200, items_y + 300, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 14]].icon)){
				if(DrawBigItemImg_flg[start_num + 14] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			    	}
		          DrawBigItemImg_flg[start_num + 14] = true;
		          CancelItemSlot_ONflg(start_num + 14);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 14] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 200, items_y + 300, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 14] >0){
				GUI.Label(new Rect (items_x + 65 + 200, items_y + 55 + 300,40, 40),itemQuantity[start_num + 14].ToString(),itemQuantityStyle);
			}
			
			//Icon16
			if(GUI.Button(new Rect(items_x + 300, items_y + 300, 80 ,80) ,dataItem.usableItem[itemSlot[start_num + 15]].icon)){
				if(DrawBigItemImg_flg[start_num + 15] == false){
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			 }
				DrawBigItemImg_flg[start_num + 15] = true;
				CancelItemSlot_ONflg(start_num + 15);// Call
			}
	
			//Frame 
			if(DrawBigItemImg_flg[start_num + 15] == T_flg){
				GUI.DrawTexture(new Rect (items_x + 300, items_y + 300, 80, 80), currentSelectItem_Tex);
			}
	
			//num
			if(itemQuantity[start_num + 15] >0){
				GUI.Label(new Rect (items_x + 65 + 300, items_y + 55 + 300,40, 40),itemQuantity[start_num + 15].ToString(),itemQuantityStyle);
			}
	
		}
	
		//Add Item Method
		public virtual bool AddItem(int id, int quan){
			
			// Returns true when the item could not be added. The scan stops at the first slot that
			// either already holds this ID or is empty, in array order. For example, with slots
			// [5, 0, 7], adding ID 7 fills index 1 and does not reach the stack at index 2.
			bool overFlow = false;
			bool foundEmptyPlace = false;
			int i = 0;
	
			while(i < itemSlot.Length && foundEmptyPlace == false ){
				// Item Kind Same
				if (itemSlot[i] == id){
	          
			            //Stack Limit Quantity
					if(itemQuantity[i] < 999){
						itemQuantity[i] = itemQuantity[i] + quan;
	            			
						//Over Count
						if(itemQuantity[i] > 999){
						itemQuantity[i] = 999; 
	             			}	
						foundEmptyPlace = true;
					}else{
					// Stack Limit -> Over KindsNum
						overFlow = true;
						foundEmptyPlace = true;
					}
				// Empty
				}else if(itemSlot[i] == 0){
					itemSlot[i] = id;
					itemQuantity[i] = quan;
	            		foundEmptyPlace = true;
				}else{
					// Advances only past slots holding a different item. If the end of the array
					// is reached, every slot is full of other items.
					i++;
					// Kinds Quantity MAX
					if(i >= itemSlot.Length){
						overFlow = true;
					}
				}
			}
	
			return overFlow;
		}
	
		//Auto Sorting Item Ary
		public virtual void AutoSortItem(){
			// For each empty slot, moves the next filled slot after it into it, keeping the
			// original order. For example, [3, 0, 0, 8] becomes [3, 8, 0, 0]: at index 1 the inner
			// scan finds 8 at index 3 and moves it with its count.
			int i = 0;
			int t = 0;
			bool check = false;
			while(i < itemSlot.Length){
				if(itemSlot[i] == 0){
					t = i + 1;
					while(t < itemSlot.Length && check == false){
						if(itemSlot[t] > 0){
							itemSlot[i] = itemSlot[t];
							itemQuantity[i] = itemQuantity[t];
							itemSlot[t] = 0;
							itemQuantity[t] = 0;
							check = true;
						}else{	
							t++;
						}
					}
					// Reset so the next empty slot searches again.
					check = false;  // Next Sorting
					i++;
				}else{
					i++;
				}
			}
	
		}
	
		//Search Item 
		public virtual int Search_SameItem(int itemID){
			// Returns the first index that holds itemID, or -100 when none does. Searching for 0
			// returns the first empty slot.
			int return_num = -100;
	
			for(int ary_No = 0; ary_No < itemSlot.Length; ary_No++){
				if(itemSlot[ary_No] == itemID){
					return_num =  ary_No;
					break;
				}
			}
	
				return return_num ;
		}
	
		//Search IteSame Item Quantity
		public virtual int Search_SameItem_Quantity(int aryNo){
			// Takes an index from Search_SameItem. The -100 "not found" result, or any negative
			// index, gives a quantity of 0.
			int quantity = 0;
	
			if(aryNo >= 0){
				quantity = itemQuantity[aryNo];
			}
			return quantity;
		}
	
		/// <summary>
		/// Like ReturnWing, it closes all menus, plays the teleport effect and fades over two
		/// seconds, then loads the next scene. It does not set the NPC return flags, remove the
		/// free-battle sources or clear battle mode. The death penalty is applied after the fade
		/// and before the load.
		/// </summary>
		public virtual IEnumerator Death_Return_Home(){
			GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
		n_Scene_Field_Manage scene_Field_Manage_cash = player_cash.GetComponent(typeof(n_Scene_Field_Manage)) as n_Scene_Field_Manage;
		scene_Field_Manage_cash.SceneField_PlayerSpawn_No = 1;
		// The white-fade flag is set before the menus close, while ReturnWing sets it after the
		// NPC flags.
		scene_Field_Manage_cash.whiteFade_flg = true;
	
			// Page Reset
			menu_Main_cash.menuMain_flg = false;
			statusWindow_cash.menuMain_copy_flg = false;
			menu_Main_cash.menuDressChange_flg = false;
	
	
			menu_Main_cash.menuItem_flg = false;
	          	// Clearing this starts this panel's slide-out while the teleport effect plays.
	          	menuItem_copy_flg = false;
	
			menu_Main_cash.menuEquip_flg = false;
			inventory_Equip_cash.menuEquip_copy_flg = false;
	
			menu_Main_cash.menuMystic_flg = false;
			mysticSystem_cash.menuMystic_copy_flg = false;
	
			menu_Main_cash.menuQuest_flg = false;
			questManage_Play_cash.menuQuest_copy_flg = false;
			healthBar_cash.menuQuest_copy_flg = false;
			statusWindow_cash.menuQuest_copy_flg = false;
	
			GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent<KGFMapSystem>().enabled = true;
            		GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent<Camera>().enabled = true;
	
			pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.teleportStart);
	
			//Particle  player
			float H_ajast = 0.2f;
			Vector3 genePosition = player_cash.transform.position;
			genePosition.y = genePosition.y + H_ajast;
			// The same 0.2-unit raised spawn as in ReturnWing.
			Instantiate(teleportParticle1, genePosition, player_cash.transform.rotation);
				//effect time
	
			yield return new WaitForSeconds(1);
	
			//White Fade Out
			fadeInOut_White_cash.fadeOut_White();
			yield return new WaitForSeconds(1);
	
			//loss Player Status Val
			DeathPlayer_Reduce_Values();
			// Area Char Active
			GameObject.FindGameObjectWithTag("Player_Manage").GetComponent<n_CharChange_PlayerManage>().charSeparate_SceneName = "Home_Area_1";
	
			//Scene Change
			Application.LoadLevel("BGM_Ready_Meluvia");
		}
	
		public virtual void DeathPlayer_Reduce_Values(){
			// HP and MP drop to 10. Money and battle points drop to two thirds with integer
			// division: 500 cash becomes 1000/3 = 333. Values at zero or below are left unchanged.
			n_Player_Status_Manage playerStat_Manage = GetComponent(typeof(n_Player_Status_Manage)) as n_Player_Status_Manage;
			playerStat_Manage.hitPoint = 10;
			playerStat_Manage.magicPoint =10;
	
			if(cash > 0){
				cash = (cash*2)/3;
			}
			if(playerStat_Manage.battlePoint > 0){
				playerStat_Manage.battlePoint = (playerStat_Manage.battlePoint *2)/3;
			}
		}
	
		public virtual void Add_Money(int add_money){
			// Adds the amount and caps the total at 999999. No lower bound is applied, so cash 100
			// with an added -300 becomes -200.
			cash = cash + add_money;
			if(cash > 999999){
				cash = 999999;
			}
		}
	
		public virtual void Main () {
	
		}
	
}
