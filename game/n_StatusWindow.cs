/*
 * Draws an immediate-mode status panel showing level, attack, defence, magic stats, experience,
 * next-level experience, battle points and money, read from n_Player_Status_Manage and n_Inventory
 * on the same object. The panel slides in to x=30 while the main menu is open and the quest menu
 * is not. After the main menu closes, it keeps drawing for one second while sliding left to
 * x=-300. The menu flags are public and only read here, so other code has to set them.
 * statusWindow_RemainingTime, stamped on each open frame, links the two phases.
 */
using UnityEngine;

//スクリプトがシーン上で常にExecuteするのを許可
[System.Serializable]
[ExecuteInEditMode]
public class n_StatusWindow : MonoBehaviour {

    public GUIStyle textStyle;
    public GUIStyle textStyle2;
    public bool menuMain_copy_flg;
    public bool menuEquip_copy_flg;
    /// <summary>
    /// Current horizontal position of the panel group. OnGUI eases it with SmoothDamp on each call,
    /// and Start resets it to -260, so the first opening slides in from the left.
    /// </summary>
    public float menuStatus_x = -260f;
    public float y = 140f;
    public float width_ = 250f;
    public float height_ = 330f;
    /// <summary>
    /// Only x is used, as the SmoothDamp velocity shared by sliding in and sliding out, so a
    /// reversal starts from the current speed.
    /// </summary>
    private Vector3 velocity = Vector3.zero;

    public float charImgMenu_RemainingTime;

    ////////////////////////////////////////////
    //StatusWindowScript.cs
    //////////////////////////////////////////
    public float statusWindow_RemainingTime;

    public Texture2D money_Img;
    public GUIStyle textStyle_Money;

    public bool menuQuest_copy_flg;

	/* Set_Default */

	public GUISkin guiSkin_self;

	//____________________________________________

	public virtual void Start () {

		menuStatus_x = -260;
		n_Player_Status_Manage setScript = (n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage)); 
        
        var level = setScript.level;//level
        var addAtk = setScript.addAtk;//count
        var addDef = setScript.addDef;//hp
        var addMatk =  setScript.addMatk;//str
        var addMdef = setScript.addMdef;//vit
        var exp = setScript.exp;//exp
        var maxexp = setScript.maxExp;//exp
        var battlepoint = setScript.battlePoint;//exp
        
        
    }

    public virtual void OnGUI()
    {
		// GUI with a lower depth value is drawn on top, so depth 20 places this panel behind such
		// elements.
		GUI.depth = 20 ;

		if(guiSkin_self)
		GUI.skin = guiSkin_self;

        float rect_x = menuStatus_x;
		// n_Inventory and n_Player_Status_Manage must sit on this same GameObject, or reading
		// their fields through a null reference throws.
		n_Inventory moneyPosition_Data = (n_Inventory)GetComponent(typeof(n_Inventory));
		var hasMoney = moneyPosition_Data.cash;

        // Closing phase: if the panel was last drawn open at Time.time=10.0, this branch draws
        // from then until just before 11.0 while the main menu stays closed, and then stops.
        if(menuMain_copy_flg==false && statusWindow_RemainingTime + 1 > Time.time)
        {
            n_Player_Status_Manage setScript = (n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage)); 
        
			var level = setScript.level;//level
			var addAtk = setScript.addAtk;//count
			var addDef = setScript.addDef;//hp
			var addMatk =  setScript.addMatk;//str
			var addMdef = setScript.addMdef;//vit
			var exp = setScript.exp;//exp
			var maxexp = setScript.maxExp;//exp
			var battlepoint = setScript.battlePoint;//exp

            // Eases toward -300 with a 0.1 s smooth time and at most 1300 pixels per second,
            // moving the panel off the left edge.
            menuStatus_x = Mathf.SmoothDamp(rect_x, -300f, ref velocity.x, 0.1f, 1300f);

            //------------------------------------------------------------------
            
            GUI.BeginGroup(new Rect(menuStatus_x, y, width_, height_));
            
            
            //rank-------------------
            GUI.Box(new Rect(0,35,278,320), "");

            GUI.Label(new Rect(20,40,150,50), "Level", textStyle);
            GUI.Label(new Rect(20,75,150,50), "Atk", textStyle);
            GUI.Label(new Rect(20,115,150,50), "Def", textStyle);
            GUI.Label(new Rect(20,150,150,50), "MgAtk", textStyle);
            GUI.Label(new Rect(20,185,150,50), "MgDef", textStyle);

            GUI.Label(new Rect(100,245,150,50), "Exp", textStyle);
            GUI.Label(new Rect(100,280,150,50), "Next Lv", textStyle);
            // The string argument converts to a GUIStyle looked up by name in the current skin.
            GUI.Label(new Rect(100,315,170,50), "FB Point","Sta_FBPoint_String");
            
            
			// In this closing branch the stat values sit at x=100; the open branch places them at
			// x=50.
			GUI.Label(new Rect(  0,40,150,50), level.ToString(), textStyle2);//だめなuint/intでかしゃスルンだ。
            GUI.Label(new Rect(100,70,150,50), addAtk.ToString(), textStyle2);
            GUI.Label(new Rect(100,115,150,50), addDef.ToString(), textStyle2);
            GUI.Label(new Rect(100,150,150,50), addMatk.ToString(), textStyle2);
            GUI.Label(new Rect(100,185,150,50), addMdef.ToString(), textStyle2);
            GUI.Label(new Rect(100,245,150,50), exp.ToString(), textStyle2);
            GUI.Label(new Rect(100,280,150,50), maxexp.ToString(), textStyle2);
            GUI.Label(new Rect(100,315,150,50), battlepoint.ToString(), "Sta_FBPoint_Fig");
            
            //--------------------------
            GUI.Box(new Rect(0,365,278,87), "");
            
            GUI.DrawTexture(new Rect(20,370,80,80), money_Img);
			//コピー元の関数を呼び出して表示。
			GUI.Label(new Rect(100,385,150,50),hasMoney + " " + "Mid" , textStyle_Money);

            //-------------------
            
            GUI.EndGroup();

        }

		// This branch needs menuMain_copy_flg true and the closing branch needs it false, so the
		// two never draw in the same call.
		if(menuMain_copy_flg && menuQuest_copy_flg ==false)
		{

            n_Player_Status_Manage setScript_addLIMIT1 = (n_Player_Status_Manage)GetComponent(typeof(n_Player_Status_Manage)); 
        
			var level_2 = setScript_addLIMIT1.level;//level
			var addAtk_2 = setScript_addLIMIT1.addAtk;//count
			var addDef_2 = setScript_addLIMIT1.addDef;//hp
			var addMatk_2 =  setScript_addLIMIT1.addMatk;//str
			var addMdef_2 = setScript_addLIMIT1.addMdef;//vit
			var exp_2 = setScript_addLIMIT1.exp;//exp
			var maxexp_2 = setScript_addLIMIT1.maxExp;//exp
			var battlepoint_2 = setScript_addLIMIT1.battlePoint;//exp

            // Same easing as the closing branch, but toward x=30, so the panel slides on screen
            // from wherever it currently is.
            menuStatus_x = Mathf.SmoothDamp(rect_x, 30f, ref velocity.x, 0.1f, 1300f);

            //------------------------------------------------------------------
            
            GUI.BeginGroup(new Rect(menuStatus_x, y, width_, height_));
            
            
            //rank-------------------
            GUI.Box(new Rect(0,35,278,320), "");

            GUI.Label(new Rect(20,40,150,50), "Level", textStyle);
            GUI.Label(new Rect(20,75,150,50), "Atk", textStyle);
            GUI.Label(new Rect(20,115,150,50), "Def", textStyle);
            GUI.Label(new Rect(20,150,150,50), "MgAtk", textStyle);
            GUI.Label(new Rect(20,185,150,50), "MgDef", textStyle);

            GUI.Label(new Rect(20,245,150,50), "Exp", textStyle);
            GUI.Label(new Rect(20,280,150,50), "Next", textStyle);
            GUI.Label(new Rect(20,315,170,50), "FB Point","Sta_FBPoint_String");
            
            
			GUI.Label(new Rect(  0,40,150,50), level_2.ToString(), textStyle2);//だめなuint/intでかしゃスルンだ。
			GUI.Label(new Rect( 50,75,150,50), addAtk_2.ToString(), textStyle2);
			GUI.Label(new Rect( 50,115,150,50), addDef_2.ToString(), textStyle2);
			GUI.Label(new Rect( 50,150,150,50), addMatk_2.ToString(), textStyle2);
			GUI.Label(new Rect( 50,185,150,50), addMdef_2.ToString(), textStyle2);
			GUI.Label(new Rect(100,245,150,50), exp_2.ToString(), textStyle2);
			GUI.Label(new Rect(100,280,150,50),maxexp_2.ToString(), textStyle2);
			GUI.Label(new Rect(100,315,150,50), battlepoint_2.ToString(), "Sta_FBPoint_Fig");

            //--------------------------
            GUI.Box(new Rect(0,365,278,87), "");
            
            GUI.DrawTexture(new Rect(20,370,80,80), money_Img);
			// The money text starts at x=120 here and at x=100 in the closing branch.
			GUI.Label(new Rect(120,385,150,50),hasMoney + " " + "Mid" , textStyle_Money);

            //-------------------
            
            GUI.EndGroup();
			//--------------------
			statusWindow_RemainingTime = Time.time;
  		 }

    }

}
