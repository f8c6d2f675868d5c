/*
 * Runs a shop that opens when the player stands in this object's trigger and presses the on-screen
 * "Talk" button. The OnOffMenu coroutine toggles the shop. Opening hides the player's body meshes
 * and sword, switches from the main camera to the shop camera, turns off the minimap and raises
 * flags on several player components. Closing reverses these steps after a two-second wait. OnGUI
 * draws the title, money and menu panels and slides them in with SmoothDamp. After the menu
 * closes, the panels keep drawing for one second while they slide off-screen.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]

[System.Serializable]
public class n_Armor_Compound_ShopMenu_Main : MonoBehaviour
{

//========================================================================================
//外部から呼び出す変数宣言

  public bool shopMenuMain_flg;  //ショップメニューフラグ
  /// <summary>
  /// Shows the menu panel and picks the branch OnOffMenu takes. It is cleared as soon as closing
  /// starts, whereas shopMenuMain_flg stays true until the two-second wait ends and keeps the Talk
  /// button hidden until then.
  /// </summary>
  public bool shopMenuMain_flg2; //ショップメニューフラグ
  /// <summary>
  /// Set by OnOffMenuBuy/OnOffMenuSell and read only by the slide-out copy of the menu in OnGUI.
  /// </summary>
  public bool shopMenu_ItemBuy_flg;  //ショップメニューフラグ
  public bool shopMenu_ItemSell_flg; //ショップメニューフラグ

  public GUISkin shopItemMenuSkin;
  public GUIStyle Menu_OnOff_Style;

  public float Box_Width_Pos_x = 0;
  public float Box_Height_Pos_y = 0;
  public float Box_ScreenWidth_x = 600;
  public float Box_ScreenHeight_y = 500;

  /// <summary>
  /// Starts off-screen at -600. It animates toward -0.6 while the menu is open and back to -600
  /// while it closes.
  /// </summary>
  public float shopItemMenu_Gr_x = -600;
  public float shopItemMenu_Gr_y = 0;
  public float shopItemMenu_Gr_width = 0;
  public float shopItemMenu_Gr_height = 0;
  /// <summary>
  /// SmoothDamp keeps its speed here between frames; only the x component is used.
  /// </summary>
  private Vector3 velocityShopItemMenuGr = Vector3.zero;

  public float shopItemMenu_HB_x = 0;
  public float shopItemMenu_HB_y = 0;
  public float shopItemMenu_HB_width = 0;
  public float shopItemMenu_HB_height = 0;

  public float shopItemTitle_Gr_x = 0;
  public float shopItemTitle_Gr_y = 0;
  public float shopItemTitle_Gr_width = 0;
  public float shopItemTitle_Gr_height = 0;

  public float shopItemTitle_HB_x = 0;
  public float shopItemTitle_HB_y = 0;
  public float shopItemTitle_HB_width = 0;
  public float shopItemTitle_HB_height = 0;

  /// <summary>
  /// Starts off-screen at 1400. It slides to 810 while the shop is open and to 1600 after closing.
  /// </summary>
  public float moneyDisplay_Gr_x = 1400;
  public float moneyDisplay_Gr_y = 0;
  public float moneyDisplay_Gr_width = 0;
  public float moneyDisplay_Gr_height = 0;
  private Vector3 velocityMoneyDisplayGr = Vector3.zero;

  public float menuMain_y = 0;
  private Vector3 velocity = Vector3.zero;

  public n_Inventory inventory_cash;

  /// <summary>
  /// Start overwrites any Inspector value with 50.
  /// </summary>
  public int depth_gui = 0;
  /// <summary>
  /// Set and cleared by the trigger callbacks when a collider tagged "Player" enters or leaves.
  /// </summary>
  private bool enter; //当たり判定用変数

  public GUIStyle nearDispTalk_Style;

  public Texture2D money_Img;

  public GUIStyle textStyle_Money;

  public bool menuMain_copy_flg;

  /// <summary>
  /// Holds the Time.time of the last OnGUI call that drew the open menu. The slide-out branches
  /// draw only while less than one second has passed since then.
  /// </summary>
  public float shopItemWindow_RemainingTime;

  public bool shopItemTitle_flg;  //ショップメニューフラグ
  public bool shopItemMoney_flg;  //ショップメニューフラグ
//========================================================================================

  //ミニマップ
  public KGFMapSystem itsKGFMapSystem;

  //カメラ
  public Camera camera_Main;
  public Camera camera_Sub1;

  
//========================================================================================

  public void Awake()
  {
    // Takes the inventory on this GameObject, while OnGUI shows the cash of the inventory on the
    // Player_Manage object instead.
    inventory_cash = GetComponent(typeof(n_Inventory)) as n_Inventory;
  }
  //----------------------------------------------------------------------------------------
  public void Start()
  {
      // Both cameras are found by tag, so each tagged object must exist when Start runs.
      camera_Main = GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera)) as Camera;
      camera_Sub1 = GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy_Camera").GetComponent(typeof(Camera)) as Camera;

      // The scene begins on the main camera; OnOffMenu swaps the two on open and close.
      camera_Main.enabled = true;
      camera_Sub1.enabled = false;

      menuMain_y = -70;

      shopMenuMain_flg = false;
      shopMenu_ItemBuy_flg = false;
      shopMenu_ItemSell_flg = false;
      shopMenuMain_flg2 = false;

      depth_gui = 50;

  }

//========================================================================================

  public void Update()
  {



      // Copied every frame so OnGUI can hide the Talk button while the main menu is open.
      menuMain_copy_flg = (GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Menu_Main))as n_Menu_Main).menuMain_flg;

  }
  
//========================================================================================

    public IEnumerator OnOffMenu()
  {
      // Every lookup happens before the branch, so both opening and closing need all of these
      // tagged objects to exist.
      int i = 0;
      GameObject[] playerBody_Parts = GameObject.FindGameObjectsWithTag("PlayerBody");
      GameObject playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
      n_Menu_Main playerMenuMain_cash = playerManage_cash.GetComponent(typeof(n_Menu_Main))as n_Menu_Main;
      n_HealthBar playerHealthBar_cash = playerManage_cash.GetComponent(typeof(n_HealthBar))as n_HealthBar;
      GameObject player_cash = GameObject.FindGameObjectWithTag("Player");
      n_ChangePlayerBattleMode changePlayerBattleMode_cash = player_cash.GetComponent(typeof(n_ChangePlayerBattleMode))as n_ChangePlayerBattleMode;
      n_ThirdPersonController_normal thirdPersonController_normal_cash = player_cash.GetComponent(typeof(n_ThirdPersonController_normal))as n_ThirdPersonController_normal;
      Joystick joystick_cash = GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick))as Joystick;
      GameObject mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
      SpringFollowCamera springFollowCamera_cash = mainCamera_cash.GetComponent(typeof(SpringFollowCamera))as SpringFollowCamera;


      // The state of flg2 chooses open (false) or close (true).
      if (shopMenuMain_flg2 == false)
      {
	  (GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem)) as KGFMapSystem).enabled = false;

// Setting this first makes the next OnGUI call draw the menu panel and start sliding it in.
shopMenuMain_flg2 = true;



shopMenuMain_flg = true;
	// These copies only tell the player components that the shop is open; this class never reads
	// them back.
	playerMenuMain_cash.shopEquipMenu_copy_flg = true;
	playerHealthBar_cash.shopEquipMenu_copy_flg = true;  
	changePlayerBattleMode_cash.shopEquipMenu_copy_flg = true;
thirdPersonController_normal_cash.equipShopMenuMain_copy_flg = true;
joystick_cash.shopEquipMenu_copy_flg = true;
springFollowCamera_cash.shopEquipMenu_copy_flg = true;

	shopItemTitle_flg = true; //ショップメニューメインフラグ立て
        shopItemMoney_flg = true;

	 // Every object tagged PlayerBody must carry a SkinnedMeshRenderer; the same array is used to
	 // show them again on close.
	 for (i = 0; i < playerBody_Parts.Length; i++)
	 {
           (playerBody_Parts[i].GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = false;
	 }
    (GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = false;
          // The view moves to the shop camera while the player model stays hidden.
          camera_Main.enabled = false;
          camera_Sub1.enabled = true;


      }

      else if (shopMenuMain_flg2 == true)
      {
          // Clearing these flags at once lets OnGUI run its slide-out branches, which stop one
          // second after the last open frame.
          shopMenuMain_flg2 = false;

         shopMenu_ItemBuy_flg = false;
         shopMenu_ItemSell_flg = false;

	 shopItemMoney_flg = false;

         // The wait outlasts the one-second slide-out. Until it ends, shopMenuMain_flg stays true,
         // so the Talk button cannot start a second toggle.
         yield return new WaitForSeconds(2.0f);

    shopMenuMain_flg = false;
	playerMenuMain_cash.shopEquipMenu_copy_flg = false;
	playerHealthBar_cash.shopEquipMenu_copy_flg = false;  
	changePlayerBattleMode_cash.shopEquipMenu_copy_flg = false;
thirdPersonController_normal_cash.equipShopMenuMain_copy_flg = false;
joystick_cash.shopEquipMenu_copy_flg = false;
springFollowCamera_cash.shopEquipMenu_copy_flg = false;

// The title has no slide animation, so it disappears only after the wait.
shopItemTitle_flg = false;

	 for (i = 0; i < playerBody_Parts.Length; i++)
	 {
           (playerBody_Parts[i].GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = true;
	 }
    (GameObject.FindGameObjectWithTag("PlayerSword").GetComponent(typeof(SkinnedMeshRenderer))as SkinnedMeshRenderer).enabled = true;
          camera_Main.enabled = true;
          camera_Sub1.enabled = false;



          ((GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem)) as KGFMapSystem)).enabled = true;
	

	 // Re-reads the map system into the field and points it back at the Player object.
	 itsKGFMapSystem = (GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem)) as KGFMapSystem);
	 itsKGFMapSystem.SetTarget(GameObject.FindGameObjectWithTag("Player"));

	 // StartCoroutine is called on this behaviour, so the minimap coroutine runs under this
	 // object.
	 StartCoroutine((GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(n_MiniMapSystem_AutoStart))as n_MiniMapSystem_AutoStart).KGF_MapSystem_ONOFF());

	 (GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(n_KGF_Map_itsTarget_Set_Again))as n_KGF_Map_itsTarget_Set_Again).KGFMap_Target_Set();

      }

  }
//========================================================================================

  public void OnOffMenuBuy()
  {
    // Clearing flg2 slides the menu panel out as closing does, but cameras, player flags and
    // shopMenuMain_flg stay in their open state.
    shopMenuMain_flg2 = false;


      shopMenu_ItemBuy_flg = true;
      shopMenu_ItemSell_flg = false;
  }

//========================================================================================

  public void OnOffMenuSell()
  {
    shopMenu_ItemBuy_flg = false;
    shopMenu_ItemSell_flg = true;
  }

//========================================================================================

    public void OnGUI()
  {



// Positions are read before any branch, so each SmoothDamp call continues from where the last call
// left the panel.
float temp_x = shopItemMenu_Gr_x;
float temp2_x = moneyDisplay_Gr_x;

      // The Talk button shows only while the player is inside the trigger, the shop is closed and
      // the main menu is not open.
      if (enter == true && shopMenuMain_flg == false && menuMain_copy_flg == false)
      {
          // The box is 270 wide and starts 130 left of the screen centre. On a 1280×720 screen it
          // sits at x 510, y 590.
          GUI.Box(new Rect(Screen.width / 2 - 130, Screen.height - 120 - 10, 270, 90), "");

          if (GUI.Button(new Rect(Screen.width / 2 - 130, Screen.height - 120, 260, 80), "Talk", nearDispTalk_Style))
          {
	      StartCoroutine(OnOffMenu());
          }
      }

    GUI.depth = depth_gui;

      // The skin is applied only if one is assigned; otherwise the current skin is kept.
      if (shopItemMenuSkin) GUI.skin = shopItemMenuSkin;

      // The cash is read on every OnGUI call, so the shown amount follows purchases immediately.
      int money = (GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory)) as n_Inventory).cash;

      if (shopItemTitle_flg == true && true)
      {
	  
	  GUI.BeginGroup(new Rect(shopItemTitle_Gr_x, shopItemTitle_Gr_y, shopItemTitle_Gr_width, shopItemTitle_Gr_height));

	  GUI.Box(new Rect(shopItemTitle_HB_x, shopItemTitle_HB_y, shopItemTitle_HB_width, shopItemTitle_HB_height), "");
	   // The string names a style that GUI looks up in the current skin.
	   GUI.Label(new Rect(0, 30, 300, 120), "ミトの魔術兵装ショプ","ShopItem_Title");
	  GUI.EndGroup();
      }


      if (shopItemMoney_flg == true)
      {
          // smoothTime is 0.1 s and the speed cap is 2000 × 0.65 = 1300. Sliding from 1400 to 810
          // covers 590 units.
          moneyDisplay_Gr_x = Mathf.SmoothDamp(temp2_x, 810, ref velocityMoneyDisplayGr.x, 0.1f, 2000 * 0.65f);
	  
	  GUI.BeginGroup(new Rect(moneyDisplay_Gr_x, moneyDisplay_Gr_y, moneyDisplay_Gr_width, moneyDisplay_Gr_height));

	  GUI.Box(new Rect(0, 0, 300, 100), "");
	  GUI.DrawTexture(new Rect(10, 10, 80, 80), money_Img);
	  GUI.Label(new Rect(130, 30, 150, 50),money.ToString(), textStyle_Money);
	  GUI.EndGroup();
      }

      // The panel is drawn here only after shopItemMoney_flg is cleared and within one second of
      // the last open menu frame.
      if (shopItemWindow_RemainingTime + 1.0f > Time.time && shopItemMoney_flg == false)
      {
          moneyDisplay_Gr_x = Mathf.SmoothDamp(temp2_x, 1600, ref velocityMoneyDisplayGr.x, 0.1f, 2000 * 0.65f);
	  
	  GUI.BeginGroup(new Rect(moneyDisplay_Gr_x, moneyDisplay_Gr_y, moneyDisplay_Gr_width, moneyDisplay_Gr_height));

	  GUI.Box(new Rect(0, 0, 300, 100), "");
	  GUI.DrawTexture(new Rect(10, 10, 80, 80), money_Img);
	  GUI.Label(new Rect(130, 30, 150, 50),money.ToString(), textStyle_Money);
	  GUI.EndGroup();
      }


      if (shopMenuMain_flg2 == true)
      {
	  // -0.6 is the resting x of the open panel.
	  shopItemMenu_Gr_x = Mathf.SmoothDamp(temp_x, -0.6f, ref velocityShopItemMenuGr.x, 0.1f, 2000 * 0.65f);
	  
	  GUI.BeginGroup(new Rect(shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height));

	  GUI.Box(new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), "");

if (GUI.Button(new Rect(30, 80, 300, 80), "魔術具 購入", "ShopItemMenu_Style_Normal"))
	      {
              
	  }//ONOFFボタン

	  if (GUI.Button(new Rect(30, 190, 300, 80), "アイテム売却", "ShopItemMenu_Style_Normal"))
	      {
             

	  }//ONOFFボタン

	
	  

          // flg2 is true in this branch, so OnOffMenu takes its closing path.
          if (GUI.Button(new Rect(30, 300, 300, 80), "店を出る", "ShopItemMenu_Style_Normal"))
          {
              StartCoroutine(OnOffMenu());

          }//ONOFFボタン


	  GUI.EndGroup();
	  // The timestamp is refreshed on every call while open, so the one-second slide-out counts
	  // from the moment the menu closed.
	  shopItemWindow_RemainingTime = Time.time;
      }

      // This copy of the panel is drawn only while it slides back to -600.
      if (shopMenuMain_flg2 == false  && shopItemWindow_RemainingTime + 1.0f > Time.time)
      {
	  shopItemMenu_Gr_x = Mathf.SmoothDamp(temp_x, -600, ref velocityShopItemMenuGr.x, 0.1f, 2000 * 0.65f);
	  
	  GUI.BeginGroup(new Rect(shopItemMenu_Gr_x, shopItemMenu_Gr_y, shopItemMenu_Gr_width, shopItemMenu_Gr_height));

	  GUI.Box(new Rect(shopItemMenu_HB_x, shopItemMenu_HB_y, shopItemMenu_HB_width, shopItemMenu_HB_height), "");
	 
	  if (GUI.Button(new Rect(30, 80, 300, 80), "魔術具 購入", "ShopItemMenu_Style_Normal"))
	      {
              
	  }//ONOFFボタン

	  if (GUI.Button(new Rect(30, 190, 300, 80), "アイテム売却", "ShopItemMenu_Style_Normal"))
	      {
             

	  }//ONOFFボタン

	
	  

	  // The click has no body, so exiting cannot be triggered again while the panel slides away.
	  if (GUI.Button(new Rect(30, 300, 300, 80), "店を出る", "ShopItemMenu_Style_Normal"))
	  {
	  }


	  // OnOffMenuBuy clears flg2, so these tabs appear on the panel only during its one-second
	  // slide-out.
	  if (shopMenu_ItemBuy_flg == true)
	  {
	GUI.Button(new Rect(200, 0, 192, 80), "Item", "ShopItemMenu_Style_Normal");
	  }

	  if (shopMenu_ItemSell_flg == true)
	  {
	GUI.Button(new Rect(400, 0, 192, 80), "Equip", "ShopItemMenu_Style_Normal");
	  }
          
	  GUI.EndGroup();
      }


  }
//========================================================================================

  public void OnTriggerEnter(Collider other)
  {
      // Only colliders tagged "Player" change enter; anything else entering is ignored.
      if (other.gameObject.tag == "Player")
      {
          enter = true;
      }
  }

//========================================================================================

  public void OnTriggerExit(Collider other)
  {
      if (other.gameObject.tag == "Player")
      {
          enter = false;
      }
  }

}
