/*
 * Runs the quartz menu with Unity's immediate-mode GUI. Each OnGUI frame it slides a panel in or
 * out and draws the equipped quartz with its experience bar, its level-gated magic, a six-slot
 * stock grid and one description panel, chosen by a set of mutually exclusive selection flags.
 * SetMystic and UnSetMystic move ids between currentMystic_id and the mysticSlot stock, which
 * AutoSortMystic compacts and AddMystic refills. They then push the result to the player's
 * n_AttackTrigger and sword material. GainMysticExp and LevelUP_Mystic keep each id's level and
 * experience, up to level 3.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
[ExecuteInEditMode()]
public class n_MysticSystem : MonoBehaviour
{
	/// <summary>
	/// Set and unset button labels, indexed by lang_Set_No_copy; with two entries, language numbers
	/// 0 and 1 are the only ones these labels cover.
	/// </summary>
	public string[] disp_Set = new string[2];
	public string[] unSet = new string[2];
	
	/// <summary>
	/// Left edge of the sliding panel group; OnGUI moves it toward 347.7 while the menu is open and
	/// back toward 1700 after it closes.
	/// </summary>
	public float	mysticGroup_x;
	public float	mysticGroup_y;
	public float	mysticGroup_width;
	public float	mysticGroup_height;
	/// <summary>
	/// Read in OnGUI to decide whether the panel is open; nothing in this class writes it, so it is
	/// set from outside.
	/// </summary>
	public bool	menuMystic_copy_flg;
	public bool	menuMain_copy_flg;
	public bool	menuItem_copy_flg;
	public bool	menuEquip_copy_flg;
	/// <summary>
	/// Only the x component is used, as the SmoothDamp velocity shared by the opening and closing
	/// slides, so a reversal mid-slide starts from the current speed.
	/// </summary>
	public Vector3 velocity_current_MysticGroup = Vector3.zero;

	public float	mysticBK_x;
	public float	mysticBK_y;
	public float	mysticBK_width;
	public float	mysticBK_height;
	
	/// <summary>
	/// Holds the Time.time of the last frame the panel was drawn open; the closing slide runs while
	/// less than one second has passed since then.
	/// </summary>
	public float	mysticMenu_RemainingTime;
	
	public float	mysticStock_x;
	public float	mysticStock_y;
	
	public float	mysticTitle_x;
	public float	mysticTitle_y;
	public float	mysticTitle_width;
	public float	mysticTitle_height;
	public GUIStyle	mysticTitle_Style;
	
	//現在装備クォーツ
	public int currentMystic_id;
	//クォーツストック
	public int[] mysticSlot = new int[7];
	
	
	
	public float	currentMysticLabel_x;
	public float	currentMysticLabel_y;
	public float	currentMysticLabel_width;
	public float	currentMysticLabel_height;
	public GUIStyle	currentMysticLabel_Style;
	public float	currentMystic_x;
	public float	currentMystic_y;
	public float	currentMystic_width;
	public float	currentMystic_height;
	public Texture2D	framePicture;
	
	/// <summary>
	/// One of several selection flags (with currentSaberPicture_flg, discriptMystic_flg and
	/// availableMagicDiscript_flg) that pick which description panel is drawn; each click handler
	/// sets its own flag and clears the others.
	/// </summary>
	public bool	selectCurrentMystic_flg;
	
	public float	currentSaberName_x;
	public float	currentSaberName_y;
	public float	currentSaberName_width;
	public float	currentSaberName_height;
	public float	currentSaberPicture_x;
	public float	currentSaberPicture_y;
	public float	currentSaberPicture_width;
	public float	currentSaberPicture_height;
	
	public bool	currentSaberPicture_flg;
	
	
	public float	currentPlus_x;
	public float	currentPlus_y;
	public float	currentPlus_width;
	public float	currentPlus_height;
	public GUIStyle	currentPlus_Style;
	
	
	public float	availableMagicBK_x;
	public float	availableMagicBK_y;
	public float	availableMagicBK_width;
	public float	availableMagicBK_height;
	
	
	
	public float	discriptBK_x;
	public float	discriptBK_y;
	public float	discriptBK_width;
	public float	discriptBK_height;
	
	public float	discript_Name_x;
	public float	discript_Name_y;
	public float	discript_Name_width;
	public float	discript_Name_height;
	public GUIStyle	discript_Name_Style;
	
	public float	discript_Mystic_x;
	public float	discript_Mystic_y;
	public float	discript_Mystic_width;
	public float	discript_Mystic_height;
	public GUIStyle	discript_Mystic_Style;
	
	public float	setButtonMystic_x;
	public float	setButtonMystic_y;
	public float	setButtonMystic_width;
	public float	setButtonMystic_height;
	public GUIStyle	setButtonMystic_Style;
	
	
	
	public float	availableMagic_NameTitle_x;
	public float	availableMagic_NameTitle_y;
	public float	availableMagic_NameTitle_width;
	public float	availableMagic_NameTitle_height;
	
	
	public float	availableMagic_Lv_x;
	public float	availableMagic_Lv_y;
	public float	availableMagic_Lv_width;
	public float	availableMagic_Lv_height;
	
	
	public float	availableMagic_NameLv1_x;
	public float	availableMagic_NameLv1_y;
	public float	availableMagic_NameLv1_width;
	public float	availableMagic_NameLv1_height;
	public GUIStyle	availableMagic_Name_Style;
	
	
	
	public GUISkin GUISkin_availableMagic;
	
	/// <summary>
	/// One flag per magic level 1 to 3; AvailableMagicDiscript draws the description for the first
	/// flag that is set.
	/// </summary>
	public bool[] availableMagicDiscript_flg = new bool[3];
	
	
	
	
	public float	mysticBarGr_x;
	public float	mysticBarGr_y;
	public float	mysticBarGr_width;
	public float	mysticBarGr_height;
	
	public float	mysticBarBk_x;
	public float	mysticBarBk_y;
	public float	mysticBarBk_width;
	public float	mysticBarBk_height;
	
	public Texture2D	mysticBarBk_Texture;
	
	public float	mysticBar_x;
	public float	mysticBar_y;
	public float	mysticBar_height;
	/// <summary>
	/// Full width of the experience bar texture; the enclosing group's width clips it to show
	/// progress.
	/// </summary>
	public float	mystic_ExpWidth_Const;
	
	public Texture2D	mysticBar_Texture;
	
	public float	mysticBar_Figure_x;
	public float	mysticBar_Figure_y;
	public float	mysticBar_Figure_width;
	public float	mysticBar_Figure_height;
	
	
	
	
	/// <summary>
	/// Pixels per percent of experience: 100 percent gives 100 * 2.8 = 280 pixels of bar.
	/// </summary>
	public float barMultiply = 2.8f;
	
	//Text 等倍 100
	public int mysticText = 100;
	
	
	
	
	
	
	/// <summary>
	/// One flag per drawn stock slot (indices 0 to 5), while mysticSlot has seven entries, so index
	/// 6 can hold an id that the grid never draws.
	/// </summary>
	public bool[] discriptMystic_flg = new bool[6];
	
	
	
	
	public GameObject mysticDataBase_Prefab;
	/// <summary>
	/// Component taken from mysticDataBase_Prefab in Awake; indexed by quartz id, including id 0,
	/// whose picture fills empty slot buttons.
	/// </summary>
	public n_Mystic_DataBase mysticDataBase;
	
	
	
	
	public GameObject saberMaterial_DB_Prefab;
	/// <summary>
	/// Looked up by tag, so it stays at its previous value when no SaberMaterial_DB object exists;
	/// saberMaterial[0] is the sword material used when nothing is equipped.
	/// </summary>
	public n_SaberMaterial_DB saberMaterial_DB_cash;
	
	
	//Quartz Level Exp
	public int[] mystic_Lv = new int[7];
	/// <summary>
	/// Level and experience are indexed by quartz id, not by slot, so every id stored in
	/// currentMystic_id or mysticSlot must be below 7.
	/// </summary>
	public int[] mystic_Exp = new int[7];
	
	
	
	
	public GameObject player_cash;
	public n_CharInfo charInfo_cash;
	
	

	
	public float cuSaberTex_x;
	public float cuSaberTex_y;
	public float cuSaberTex_width;
	public float cuSaberTex_height;
	
	
	
	public GameObject mysticLvUp_Prefab;
	
	
	
	
	//Discript Distance Const
	public float kaigou_Dist_mq = 17.0f;
	/// <summary>
	/// Vertical spacing between description lines: the _mq value is used for quartz text, _ma for
	/// magic text and _sa for saber text.
	/// </summary>
	public float kaigou_Dist_ma = 17.0f;
	public float kaigou_Dist_sa = 18.0f;
	
	
	//SE
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	/// <summary>
	/// Language index used for every per-language array read here; set in Start by Init_Lang_Set
	/// and changeable at any time through Language_Set_No_Change.
	/// </summary>
	private int lang_Set_No_copy;
	
	
	
	public virtual  void  Language_Set_No_Change( int lang_Set_No  )  
	{
		lang_Set_No_copy = lang_Set_No;
	}
	
	
	
	
	public virtual  void  Init_Lang_Set (  )  
	{
		// Requires an object tagged Player_Manage carrying n_Language_Controll; the value is
		// copied once, so later language changes must arrive through Language_Set_No_Change.
		lang_Set_No_copy = ( ( n_Language_Controll )( GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Language_Controll ) ) ) ).lang_Set_No;
	}
	
	
	
	
	public virtual  void  Cash_SE_AudioSystem (  )  
	{
		pSE_AudioSource_cash = ( ( AudioSource )( GameObject.FindGameObjectWithTag( "SE_AudioSystem" ).GetComponent( typeof( AudioSource ) ) ) );
		// Follows the chain from the SE_AudioSystem object's n_SE_AudioSystem to its pMenu_SE
		// object to reach the sound table; every menu sound played here depends on both cached
		// references.
		pMenu_SE_DB_cash = ( ( n_pMenu_SE_DB )( ( ( n_SE_AudioSystem )( pSE_AudioSource_cash.GetComponent( typeof( n_SE_AudioSystem ) ) ) ).pMenu_SE.GetComponent( typeof( n_pMenu_SE_DB ) ) ) );
	}
	
	
	
	
	public virtual  void  Cash_SaberMaterial_DB (  )  
	{
		// When no object has the tag, the previously cached database is kept instead of being
		// cleared.
		if(  (UnityEngine.Object) GameObject.FindGameObjectWithTag( "SaberMaterial_DB" ) != null  )			{
			
			saberMaterial_DB_Prefab = GameObject.FindGameObjectWithTag( "SaberMaterial_DB" );
			saberMaterial_DB_cash = ( ( n_SaberMaterial_DB )( saberMaterial_DB_Prefab.GetComponent( typeof( n_SaberMaterial_DB ) ) ) );
		}
	}
	
	
	
	
	/// <summary>
	/// Caches the databases before Start runs, because Start's sword material change and
	/// UnSetMystic both read saberMaterial_DB_cash.
	/// </summary>
	public virtual  void  Awake (  )  
	{
		//超遅かったので解決*システム開始に出してたものを関数処理に分ける
		mysticDataBase = ( ( n_Mystic_DataBase )( mysticDataBase_Prefab.GetComponent( typeof( n_Mystic_DataBase ) ) ) );
		//Text Width Const
		mysticText = ( int )( 100*barMultiply );
		
		
		//刀Material 変更
		Cash_SaberMaterial_DB();
		
	}
	
	
	
	public virtual  void  Start (  )  
	{
		
		
		// Starts the panel at the same x the closing slide heads for, so the first open slides in
		// from there.
		mysticGroup_x = 1700;
		
		
		
		//現在装備クォーツを外す
		if(  (UnityEngine.Object) GameObject.FindGameObjectWithTag( "PlayerSword" ) != null  )			{
			// Applies the material for the current id, then UnSetMystic returns that quartz to the
			// stock and switches the sword to material 0. The whole step is skipped when no
			// PlayerSword object exists.
			GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
			UnSetMystic();
		}
		
		

		// Runs after UnSetMystic; that call plays no sound and reads no language data, so the
		// uncached language and sound references are not needed yet.
		Init_Lang_Set();


		player_cash = GameObject.FindGameObjectWithTag( "Player" );
		charInfo_cash = ( ( n_CharInfo )( player_cash.GetComponent( typeof( n_CharInfo ) ) ) );
		
		
		
		//SE_Source
		Cash_SE_AudioSystem();
	}
	
	
	
	public virtual  void  OnGUI (  )  
	{
		// A Unity Object converts to false when unassigned or destroyed, so the default skin stays
		// in place in that case.
		if( (UnityEngine.Object)GUISkin_availableMagic ) GUI.skin = GUISkin_availableMagic;
		
		
		// Captured before SmoothDamp so the damping always starts from the x drawn on the previous
		// frame.
		float current_mysticGroup_X  = mysticGroup_x;
		
		if(  menuMystic_copy_flg == true  )
		{
			// Eases x toward 347.7 with a 0.1 second smooth time, capped at 2700 units per second.
			mysticGroup_x = Mathf.SmoothDamp( current_mysticGroup_X, 347.7f, ref velocity_current_MysticGroup.x, 0.1f, 2700 );
			GUI.BeginGroup( new Rect( mysticGroup_x, mysticGroup_y, mysticGroup_width, mysticGroup_height ) );
			// Everything from here to the EndGroup that follows MysticStock_6 is positioned
			// relative to the sliding group.
			GUI.Box( new Rect( mysticBK_x, mysticBK_y, mysticBK_width, mysticBK_height ), string.Empty );
			
			GUI.Box( new Rect( availableMagicBK_x, availableMagicBK_y, availableMagicBK_width, availableMagicBK_height ), string.Empty );
			GUI.Box( new Rect( discriptBK_x, discriptBK_y, discriptBK_width, discriptBK_height ), string.Empty );
			
			GUI.Label( new Rect( currentMysticLabel_x, currentMysticLabel_y, currentMysticLabel_width, currentMysticLabel_height ), "Set Quartz", currentMysticLabel_Style );
			GUI.DrawTexture( new Rect( currentMystic_x-3, currentMystic_y-3, currentMystic_width+6, currentMystic_height+6 ), framePicture );
			// Clicking the equipped quartz selects its description panel; the sound plays only
			// when it was not already selected, so repeated clicks stay silent.
			if(  GUI.Button( new Rect( currentMystic_x, currentMystic_y, currentMystic_width, currentMystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].mystic_Picture )  )
			{
				if(selectCurrentMystic_flg == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				selectCurrentMystic_flg = true;
				
				// Clears the first stock slot flag it finds, which is enough because selecting a
				// slot already clears the other slot flags.
				CancelMysticSlot_ONflg_ALL_for_select();
				currentSaberPicture_flg = false;
				availableMagicDiscript_flg[0] = false;
				availableMagicDiscript_flg[1] = false;
				availableMagicDiscript_flg[2] = false;
			}
			//level
			if(currentMystic_id!=0) GUI.Label( new Rect( currentMystic_x+26.2f, currentMystic_y+50.8f, 40, 40 ), "Lv "+mystic_Lv[currentMystic_id], "Mystic_Lv" );
			
			GUI.Label( new Rect( currentPlus_x, currentPlus_y, currentPlus_width, currentPlus_height ), "+", currentPlus_Style );
			
			
			//附加クォーツ
			GUI.Label( new Rect( currentSaberName_x, currentSaberName_y, currentSaberName_width, currentSaberName_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberName, mysticTitle_Style );
			// An empty-labelled button placed over the sword picture; CancelMysticSlot_ONflg_ALL
			// clears every selection before the saber description flag is set.
			if(  GUI.Button( new Rect( currentSaberPicture_x, currentSaberPicture_y, currentSaberPicture_width, currentSaberPicture_height ), string.Empty )  )
			{
				if(currentSaberPicture_flg == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				CancelMysticSlot_ONflg_ALL();
				currentSaberPicture_flg = true;
				
				availableMagicDiscript_flg[0] = false;
				availableMagicDiscript_flg[1] = false;
				availableMagicDiscript_flg[2] = false;
			}
			
			// The sword picture is drawn after the button so it shows on top of it; it is skipped
			// for id 0.
			if(currentMystic_id!=0) GUI.DrawTexture( new Rect( cuSaberTex_x, cuSaberTex_y, cuSaberTex_width, cuSaberTex_height ), mysticDataBase.mystic_DataBase[currentMystic_id].swordPicture );
			
			
			
			
			//Bar計算用の変数
			//現在必要経験値
			
			//wet necessary exp
			int necessary_Exp;
			// Experience needed for the current level: 30 at level 1 and 100 otherwise, matching
			// the thresholds in GainMysticExp.
			if ( mystic_Lv[currentMystic_id] == 1 ) {
				necessary_Exp = 30;
			}
			else if ( mystic_Lv[currentMystic_id] == 2 ) {
				necessary_Exp = 100;
			}
			else {
				necessary_Exp = 100;
			}
			
			
			//現在経験値
			int current_Exp = 0;
			int current_Exp_Figure = 0;
			
			// For id 0 the bar width and figure stay 0, so an empty equip slot shows an empty bar.
			if(currentMystic_id>0) {
				current_Exp = mystic_Exp[currentMystic_id];
				//900px 100%
				current_Exp = ( int )( current_Exp*100/necessary_Exp*barMultiply );
				current_Exp_Figure = mystic_Exp[currentMystic_id];
			}
			
			
			
			// Opens the bar group; everything inside uses its own local origin until GUI.EndGroup
			// after the experience labels.
			GUI.BeginGroup( new Rect( mysticBarGr_x, mysticBarGr_y, mysticBarGr_width, mysticBarGr_height ) );
			GUI.DrawTexture( new Rect( mysticBarBk_x, mysticBarBk_y, mysticBarBk_width, mysticBarBk_height ), mysticBarBk_Texture );
			//max経験値なら
			if(mystic_Lv[currentMystic_id]==3) {
				GUI.BeginGroup( new Rect( mysticBar_x, mysticBar_y, 270, 200 ) );
				GUI.DrawTexture( new Rect( mysticBar_x, mysticBar_y, mystic_ExpWidth_Const, mysticBar_height ), mysticBar_Texture );
				GUI.EndGroup();
			}
			//通常のクォーツ 経験値描画 900px
			else {
				// The group width is the computed experience width, and a group clips its
				// contents, so only that much of the full-width texture shows.
				GUI.BeginGroup( new Rect( mysticBar_x, mysticBar_y, current_Exp, 200 ) );
				GUI.DrawTexture( new Rect( mysticBar_x, mysticBar_y, mystic_ExpWidth_Const, mysticBar_height ), mysticBar_Texture );
				GUI.EndGroup();
			}
			
			
			
			
			// The label text repeats the 30 and 100 thresholds as literals, so they have to be
			// changed together with necessary_Exp and GainMysticExp.
			if ( mystic_Lv[currentMystic_id] == 3 ) GUI.Label( new Rect( mysticBar_Figure_x, mysticBar_Figure_y, mysticText, mysticBar_Figure_height ), "Exp :  Max" , "mExpTextStyle" );
			else if ( mystic_Lv[currentMystic_id] == 2 )GUI.Label( new Rect( mysticBar_Figure_x, mysticBar_Figure_y, mysticText, mysticBar_Figure_height ), "Exp : " + mystic_Exp[currentMystic_id].ToString() + "/" +"100", "mExpTextStyle" );
			else if ( mystic_Lv[currentMystic_id] == 1 )GUI.Label( new Rect( mysticBar_Figure_x, mysticBar_Figure_y, mysticText, mysticBar_Figure_height ), "Exp : " + mystic_Exp[currentMystic_id].ToString() + "/" +"30", "mExpTextStyle" );
			else GUI.Label( new Rect( mysticBar_Figure_x, mysticBar_Figure_y, mysticText, mysticBar_Figure_height ), "Exp : " , "mExpTextStyle"  );
			
			GUI.EndGroup();
			
					
			
			//附加クォーツ魔法
			GUI.Label( new Rect(  availableMagic_NameTitle_x,  availableMagic_NameTitle_y,  availableMagic_NameTitle_width,  availableMagic_NameTitle_height ), "Quartz  Magic",  mysticTitle_Style );
			GUI.Label( new Rect(  availableMagic_Lv_x,  availableMagic_Lv_y,  availableMagic_Lv_width,  availableMagic_Lv_height ), "Lv1  ：  ",  "availableMagic_Lv_Style" );
			GUI.Label( new Rect(  availableMagic_Lv_x,  availableMagic_Lv_y+60,  availableMagic_Lv_width,  availableMagic_Lv_height ), "Lv2  ：  ",  "availableMagic_Lv_Style" );
			GUI.Label( new Rect(  availableMagic_Lv_x,  availableMagic_Lv_y+120,  availableMagic_Lv_width,  availableMagic_Lv_height ), "Lv3  ：  ",  "availableMagic_Lv_Style" );
			
			
			
			//魔法LV1
			if( mystic_Lv[currentMystic_id] >= 1 && GUI.Button( new Rect(  availableMagic_NameLv1_x,  availableMagic_NameLv1_y,  availableMagic_NameLv1_width,  availableMagic_NameLv1_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV1[lang_Set_No_copy] )  )
			{
				// Each level button selects its own magic description and clears the stock,
				// equipped-quartz and saber selections.
				if(availableMagicDiscript_flg[0] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				availableMagicDiscript_flg[0] = true;
				availableMagicDiscript_flg[1] = false;
				availableMagicDiscript_flg[2] = false;
				CancelMysticSlot_ONflg_ALL_for_select();
				selectCurrentMystic_flg = false;
				currentSaberPicture_flg = false;
			}
			//魔法LV2
			if( mystic_Lv[currentMystic_id] >= 2 && GUI.Button( new Rect( availableMagic_NameLv1_x, availableMagic_NameLv1_y+60, availableMagic_NameLv1_width,  availableMagic_NameLv1_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV2[lang_Set_No_copy] )  )
			{
				if(availableMagicDiscript_flg[1] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				availableMagicDiscript_flg[0] = false;
				availableMagicDiscript_flg[1] = true;
				availableMagicDiscript_flg[2] = false;
				CancelMysticSlot_ONflg_ALL_for_select();
				selectCurrentMystic_flg = false;
				currentSaberPicture_flg = false;
			}
			//魔法LV3
			if( mystic_Lv[currentMystic_id] >= 3 && GUI.Button(new Rect( availableMagic_NameLv1_x,  availableMagic_NameLv1_y+120, availableMagic_NameLv1_width,  availableMagic_NameLv1_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV3[lang_Set_No_copy] )  )
			{
				if(availableMagicDiscript_flg[2] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				
				availableMagicDiscript_flg[0] = false;
				availableMagicDiscript_flg[1] = false;
				availableMagicDiscript_flg[2] = true;
				CancelMysticSlot_ONflg_ALL_for_select();
				selectCurrentMystic_flg = false;
				currentSaberPicture_flg = false;
			}
			
			
			
			//クォーツストック
			MysticStock_6();
			
			// Description panels drawn after this point are outside the sliding group and do not
			// move with the slide.
			GUI.EndGroup();
			
			
			
			
			
			// Each of these draws only when its flag is set; the click handlers keep the flags
			// exclusive, so at most one panel fills the shared description area.
			SlotProcess();
			CurrentMysticSlotProcess();
			
			
			
			if(  currentSaberPicture_flg == true  )
			{
				// The saber description uses five lines spaced kaigou_Dist_sa apart, each read in
				// the current language.
				GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberName_Discript[lang_Set_No_copy], discript_Name_Style );
				
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberDiscript[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_sa,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberDiscript_2[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_sa * 2,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberDiscript_3[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_sa * 3,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberDiscript_4[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_sa * 4,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].saberDiscript_5[lang_Set_No_copy], discript_Mystic_Style );
				
			}
			
			
			// Drawn last, after the other description panels.
			AvailableMagicDiscript();
			
			// Refreshed every open frame, so the one-second closing window counts from the frame
			// the menu stopped being open.
			mysticMenu_RemainingTime = Time.time;
		}
		else if(  mysticMenu_RemainingTime + 1.0f > Time.time  )
		{
			mysticGroup_x = Mathf.SmoothDamp( current_mysticGroup_X, 1700, ref velocity_current_MysticGroup.x, 0.1f, 2700 );
			
			GUI.BeginGroup( new Rect( mysticGroup_x, mysticGroup_y, mysticGroup_width, mysticGroup_height ) );
			GUI.Box( new Rect( mysticBK_x, mysticBK_y, mysticBK_width, mysticBK_height ), string.Empty );
			GUI.EndGroup();
		}
	}
	
	
	//全てのスロットの説明を表示しないフラグをOFFに
	public virtual  void  CancelMysticSlot_ONflg_ALL_for_select (  )  
	{
		// Clears only the first set flag and then stops, relying on the stock handlers to keep at
		// most one slot flag set.
		for( int i = 0; i < discriptMystic_flg.Length; i++ )
		{
			if(  discriptMystic_flg[i] == true  )
			{
				discriptMystic_flg[i] = false;
				break;
			}
		}
	}
	
	
	public virtual  void  MysticStock_6 (  )  
	{
		// Local true used in the flag comparisons below.
		bool btrue = true;
		GUI.Label( new Rect(  mysticTitle_x,  mysticTitle_y,  mysticTitle_width,  mysticTitle_height ), "Mystic Quartz",  mysticTitle_Style );
		// Slot buttons sit on a 100 pixel grid of 80 pixel cells: slots 0 to 2 in the first row
		// and 3 to 5 in the row 100 pixels lower. An empty slot (id 0) still shows the picture for
		// database entry 0.
		if(  GUI.Button( new Rect( mysticStock_x, mysticStock_y, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[0]].mystic_Picture )  )
		{
			if(discriptMystic_flg[0] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[0] = true;
			// Sets this slot's flag and clears the others, then clears the equipped-quartz, saber
			// and magic selections so only this description shows.
			CancelMysticSlot_ONflg( 0 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
	
		// The frame marks the selected slot and is drawn over the button.
		if(discriptMystic_flg[0] == btrue) GUI.DrawTexture( new Rect( mysticStock_x, mysticStock_y, 80, 80 ), framePicture );
		
		
		// The level badge is read by the id stored in the slot and is skipped for empty slots.
		if(mysticSlot[0]!= 0) GUI.Label( new Rect( mysticStock_x+26.2f, mysticStock_y+50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[0]], "Mystic_Lv" );
		
		
		
		
		// Slot 1 uses the same handling as slot 0, shifted 100 pixels to the right.
		if(  GUI.Button( new Rect( mysticStock_x + 100, mysticStock_y, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[1]].mystic_Picture )  )
		{
			if(discriptMystic_flg[1] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[1] = true;
			CancelMysticSlot_ONflg( 1 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
		if(discriptMystic_flg[1] == btrue) GUI.DrawTexture( new Rect( mysticStock_x + 100, mysticStock_y, 80, 80 ), framePicture );
		
		if(mysticSlot[1]!= 0) GUI.Label( new Rect( mysticStock_x + 100+26.2f, mysticStock_y+50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[1]], "Mystic_Lv" );
		
		
		// Slot 2, 200 pixels to the right.
		if(  GUI.Button( new Rect( mysticStock_x + 200, mysticStock_y, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[2]].mystic_Picture )  )
		{
			if(discriptMystic_flg[2] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[2] = true;
			CancelMysticSlot_ONflg( 2 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
		if(discriptMystic_flg[2] == btrue) GUI.DrawTexture( new Rect( mysticStock_x + 200, mysticStock_y, 80, 80 ), framePicture );
		
		if(mysticSlot[2]!= 0) GUI.Label( new Rect( mysticStock_x + 200+26.2f, mysticStock_y+50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[2]], "Mystic_Lv" );
		
		
		//2段目
		if(  GUI.Button( new Rect( mysticStock_x, mysticStock_y + 100, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[3]].mystic_Picture )  )
		{
			if(discriptMystic_flg[3] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[3] = true;
			CancelMysticSlot_ONflg( 3 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
		if(discriptMystic_flg[3] == btrue) GUI.DrawTexture( new Rect( mysticStock_x, mysticStock_y + 100, 80, 80 ), framePicture );
		
		if(mysticSlot[3]!= 0) GUI.Label( new Rect( mysticStock_x+26.2f, mysticStock_y+ 100 +50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[3]], "Mystic_Lv" );
		
		
		
		// Slot 4, second row, 100 pixels to the right.
		if(  GUI.Button( new Rect( mysticStock_x + 100, mysticStock_y + 100, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[4]].mystic_Picture )  )
		{
			if(discriptMystic_flg[4] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[4] = true;
			CancelMysticSlot_ONflg( 4 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
		
		if(discriptMystic_flg[4] == btrue) GUI.DrawTexture( new Rect( mysticStock_x + 100, mysticStock_y + 100, 80, 80 ), framePicture );
		
		if(mysticSlot[4]!= 0) GUI.Label( new Rect( mysticStock_x + 100+26.2f, mysticStock_y+ 100 +50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[4]], "Mystic_Lv" );
		
		
		
		// Slot 5, second row, 200 pixels to the right; this is the last slot the grid draws.
		if(  GUI.Button( new Rect( mysticStock_x + 200, mysticStock_y + 100, 80, 80 ), mysticDataBase.mystic_DataBase[mysticSlot[5]].mystic_Picture )  )
		{
			if(discriptMystic_flg[5] == false) pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
			
			discriptMystic_flg[5] = true;
			CancelMysticSlot_ONflg( 5 );
			
			selectCurrentMystic_flg = false;
			currentSaberPicture_flg = false;
			availableMagicDiscript_flg[0] = false;
			availableMagicDiscript_flg[1] = false;
			availableMagicDiscript_flg[2] = false;
		}
		
		if(discriptMystic_flg[5] == btrue) GUI.DrawTexture( new Rect( mysticStock_x + 200, mysticStock_y + 100, 80, 80 ), framePicture );
		
		if(mysticSlot[5]!= 0) GUI.Label( new Rect( mysticStock_x + 200+26.2f, mysticStock_y+ 100 +50.8f, 40, 40 ), "Lv "+mystic_Lv[mysticSlot[5]], "Mystic_Lv" );
		
	}
	
	
	//クォーツストックの説明を自動で非表示にする
	public virtual  void  CancelMysticSlot_ONflg ( int selectSlotNo )  
	{
		
		// Clears every slot flag except the chosen one, keeping at most one stock slot selected.
		for( var i = 0; i < discriptMystic_flg.Length; i++ )
		{
			if(  i != selectSlotNo  ) discriptMystic_flg[i] = false;
		}
	}
	
	
	//全てのスロットの説明を表示しないフラグをOFFに
	public virtual  void  CancelMysticSlot_ONflg_ALL (  )  
	{
		// Clears every selection flag, leaving no description panel selected.
		selectCurrentMystic_flg = false;
		for( int i = 0; i < discriptMystic_flg.Length; i++ )
		{
			discriptMystic_flg[i] = false;
		}
		
		currentSaberPicture_flg = false;
		
		availableMagicDiscript_flg[0] = false;
		availableMagicDiscript_flg[1] = false;
		availableMagicDiscript_flg[2] = false;
	}
	
	public virtual  void  SlotProcess (  )  
	{
		bool btrue = true;
		// Draws the description for the first selected slot only, then breaks.
		for( int i = 0; i < discriptMystic_flg.Length; i++ )
		{
			if(  discriptMystic_flg[i] == btrue  )
			{
				// The slot's quartz id is the database index, so an empty slot shows the entry for
				// id 0.
				GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[mysticSlot[i]].mysticName[lang_Set_No_copy], discript_Name_Style );
				
				
				
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[mysticSlot[i]].mysticDiscrip[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_mq,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[mysticSlot[i]].mysticDiscrip_2[lang_Set_No_copy], discript_Mystic_Style );
				GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_mq * 2,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[mysticSlot[i]].mysticDiscrip_3[lang_Set_No_copy], discript_Mystic_Style );
				
				// The set button appears only for a filled slot. After SetMystic rearranges
				// mysticSlot, the slot flag is cleared so the panel closes, and the break that
				// follows stops any further reads.
				if(mysticSlot[i]!= 0 && GUI.Button( new Rect(  setButtonMystic_x,  setButtonMystic_y,  setButtonMystic_width,  setButtonMystic_height ), disp_Set[lang_Set_No_copy],  setButtonMystic_Style )  )
				{
					pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipON);
					
					SetMystic( mysticSlot[i], i );
					discriptMystic_flg[i] = false;
				}
				
				break;
			}
		}
	}
	
	
	
	
	public virtual  void  CurrentMysticSlotProcess (  )  
	{
		bool btrue = true;
		// Id 0 has no description or unset button, even when its frame was clicked.
		if(  selectCurrentMystic_flg == btrue && currentMystic_id > 0 )
		{
			GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[currentMystic_id].mysticName[lang_Set_No_copy], discript_Name_Style );
			GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].mysticDiscrip[lang_Set_No_copy], discript_Mystic_Style );
			GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_mq,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].mysticDiscrip_2[lang_Set_No_copy], discript_Mystic_Style );
			GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_mq * 2,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].mysticDiscrip_3[lang_Set_No_copy], discript_Mystic_Style );
			
			// Unsets the equipped quartz, returns it to the stock through UnSetMystic, and closes
			// this panel.
			if(  GUI.Button( new Rect(  setButtonMystic_x,  setButtonMystic_y,  setButtonMystic_width,  setButtonMystic_height ), unSet[lang_Set_No_copy],  setButtonMystic_Style )  )
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.equipOFF);
				
				UnSetMystic();
				selectCurrentMystic_flg = false;
			}
		}
	}
	
	
	//クォーツを装備
	public virtual  void  SetMystic ( int mystic_id, int mysticSlot_No )  
	{
		// Id 0 means empty, so equipping it does nothing.
		if( mystic_id == 0 ) return;
		
		//現在装備クォーツのバックアップ
		int current_mystic_backup = 0;
		current_mystic_backup = currentMystic_id;
		
		
		//クォーツを着ける *着けた後なので現在装備クォーツを入れても元のクォーツが消える
		currentMystic_id = mystic_id;
		
		
		
		// The chosen slot is emptied and the stock compacted before the old quartz is added back,
		// so the old one lands after the remaining ids. For example, with 4 equipped and stock 2,5
		// taking slot 0 gives 5,4 with 2 equipped.
		mysticSlot[ mysticSlot_No ] = 0;
		AutoSortMystic();
		
		
		// Id 0 is ignored by AddMystic, so equipping from an empty equip slot adds nothing back.
		AddMystic( current_mystic_backup );
		
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).currentMystic_id_copy = currentMystic_id;
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).availableMagic_Lv[currentMystic_id] = mystic_Lv[currentMystic_id];
		
		
		
		//キャラチェンジが入っていないので、currentCharに直接いれておく
		//キャラクター別に刀の色や攻撃力を変える為
		player_cash = GameObject.FindGameObjectWithTag( "Player" );
		charInfo_cash = ( ( n_CharInfo )( player_cash.GetComponent( typeof( n_CharInfo ) ) ) );
		
		// Every branch sets the material for the equipped id; only the Valdos branch updates every
		// object tagged PlayerSword, while the others change the first one found.
		if(charInfo_cash.charType == CharType.Rifia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Awien) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Yuifan) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Mito) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Valdos)
		 {
			var sword = new GameObject[2];
			sword = GameObject.FindGameObjectsWithTag ("PlayerSword");
			
			for(var i = 0; i < sword.Length; i++)
			{
				sword[i].renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
			}
			
		}
		else if(charInfo_cash.charType == CharType.Reia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
	}
	
	/// <summary>
	/// Re-caches the material database and pushes the current id and its level to the player and
	/// sword again, without changing the stock.
	/// </summary>
	public virtual  void  SetAgain_Mystic (  )  
	{
		//刀Material 変更
		Cash_SaberMaterial_DB();
		
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).currentMystic_id_copy = currentMystic_id;
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).availableMagic_Lv[currentMystic_id] = mystic_Lv[currentMystic_id];
		
		
		//キャラチェンジが入っていないので、currentCharに直接いれておく
		//キャラクター別に刀の色や攻撃力を変える為
		player_cash = GameObject.FindGameObjectWithTag( "Player" );
		charInfo_cash = ( ( n_CharInfo )( player_cash.GetComponent( typeof( n_CharInfo ) ) ) );
		
		if(charInfo_cash.charType == CharType.Rifia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Awien) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Yuifan) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Mito) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Valdos)
		 {
			var sword = new GameObject[2];
			sword = GameObject.FindGameObjectsWithTag ("PlayerSword");
			
			for(var i = 0; i < sword.Length; i++)
			{
				sword[i].renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
			}
			
		}
		else if(charInfo_cash.charType == CharType.Reia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
	}
	
	//クォーツを自動で詰める
	public virtual  void  AutoSortMystic (  )  
	{
		// Compacts the stock toward index 0 while keeping order. Each empty position pulls in the
		// nearest filled slot after it, and NF stops the inner search after one move. For example,
		// 3,0,0,5,0,2,0 becomes 3,5,2,0,0,0,0.
		int mysticIsEmpty = 0;
		int mysticNoEmpty = 0;
		bool NF = false;
		
		while (mysticIsEmpty < mysticSlot.Length){
			if( mysticSlot[mysticIsEmpty] == 0 ){
				mysticNoEmpty = mysticIsEmpty + 1;
				while( mysticNoEmpty < mysticSlot.Length && NF == false ){
					// Ids above 0 count as filled; 0 marks an empty slot.
					if( mysticSlot[mysticNoEmpty] > 0 ){
						mysticSlot[mysticIsEmpty] = mysticSlot[mysticNoEmpty];
						mysticSlot[mysticNoEmpty] = 0;
						NF = true;
					}
					else{
						mysticNoEmpty++;
					}
				}
				NF = false;
				mysticIsEmpty++;
			}
			else{
				mysticIsEmpty++;
			}
		}
	}
	
	
	//クォーツを追加
	public virtual  bool  AddMystic ( int id )  
	{
		// Places the id in the first empty slot. It returns true only when the id is positive and
		// all seven slots are full, in which case nothing is stored.
		bool isWindow = false;
		bool AE = false;
		var i = 0;
		//idが0だったら何もしない
		if ( id > 0 ) {
			while (i < mysticSlot.Length && AE == false){
				if(mysticSlot[i] == 0){
					mysticSlot[i] = id;
					AE = true;
				}
				else{
					i++;
					// The flag is set only after every index has been checked without finding an
					// empty slot.
					if ( i >= mysticSlot.Length ) {
						isWindow = true;
					}
				}
			}
		}
		return isWindow;
	}
	
	//クォーツを外して刀を元に戻す
	public virtual  void  UnSetMystic (  )  
	{
		//刀を元の色に戻して、再び配列に加える
		AddMystic( currentMystic_id );
		currentMystic_id = 0;
		
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).currentMystic_id_copy = currentMystic_id;
		
		
		/*キャラチェンジが入っていないので、currentCharに直接いれておく
		・・キャラクター別に刀の色や攻撃力を変える為*/
		player_cash = GameObject.FindGameObjectWithTag( "Player" );
		charInfo_cash = ( ( n_CharInfo )( player_cash.GetComponent( typeof( n_CharInfo ) ) ) );
		
		
		// currentMystic_id is now 0, so each branch applies saberMaterial[0], the material for no
		// quartz.
		if(charInfo_cash.charType == CharType.Rifia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Awien) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Yuifan) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Mito) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		 else if(charInfo_cash.charType == CharType.Valdos)
		 {
			var sword = new GameObject[2];
			sword = GameObject.FindGameObjectsWithTag ("PlayerSword");
			
			for(var i = 0; i < sword.Length; i++)
			{
				sword[i].renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
			}
			
		}
		else if(charInfo_cash.charType == CharType.Reia) GameObject.FindGameObjectWithTag( "PlayerSword" ).renderer.material = saberMaterial_DB_cash.saberMaterial[currentMystic_id];
		
		
		
		
	}
	
	
	
	public virtual  void  AvailableMagicDiscript (  )  
	{
		bool btrue = true;
		// Draws the first selected magic level only; i is 0, 1 or 2 for levels 1 to 3.
		for( int i = 0; i < availableMagicDiscript_flg.Length; i++ )
		{
			if(  availableMagicDiscript_flg[i] == btrue  )
			{
				
				//名前
				if ( i == 0 ) {
					GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV1[lang_Set_No_copy], "availableMagic_Discript_Style" );
				}
				else if( i == 1 ) {
					GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV2[lang_Set_No_copy], "availableMagic_Discript_Style" );
				}
				else {
					GUI.Label( new Rect( discript_Name_x, discript_Name_y, discript_Name_width, discript_Name_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicName_LV3[lang_Set_No_copy], "availableMagic_Discript_Style" );
				}
				
				// Description arrays hold three entries per language: 0 to 2 for language 0 and 3
				// to 5 for any other. For example, language 1 at level 2 (i = 1) reads index 4.
				if(lang_Set_No_copy == 0) {
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip[i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_2[i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 2,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_3[i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 3,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_4[i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 4,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_5[i], discript_Mystic_Style );
				}
				
				else {
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip[3+i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_2[3+i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 2,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_3[3+i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 3,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_4[3+i], discript_Mystic_Style );
					GUI.Label( new Rect(  discript_Mystic_x,  discript_Mystic_y + kaigou_Dist_ma * 4,  discript_Mystic_width,  discript_Mystic_height ), mysticDataBase.mystic_DataBase[currentMystic_id].magicDiscrip_5[3+i], discript_Mystic_Style );
				}
				
				break;
			}
		}
	}
	
	
	
	
	public virtual  void  GainMysticExp ( int gain, int id )  
	{
		// Id 0 never gains experience, and level 3 is the cap, so further gains are dropped.
		if ( id != 0 && mystic_Lv[id] < 3) {
			mystic_Exp[id] = mystic_Exp[id] + gain;
			//level up.
			if ( mystic_Lv[id] == 1 ) {
				// A level-up resets experience to 0, so any excess is lost. For example, 25 plus
				// 10 at level 1 gives 35, which reaches 30, so the quartz goes to level 2 with 0.
				if ( mystic_Exp[id] >= 30 ) LevelUP_Mystic( id );
			}
			else if ( mystic_Lv[id] == 2 ){
				if ( mystic_Exp[id]  >= 100 ) LevelUP_Mystic( id );
			}
		}
	}
	
	
	
	
	public virtual  void  LevelUP_Mystic ( int id )  
	{
		// The sound and the spawned level-up prefab play once per call; GainMysticExp calls this
		// at most once per gain.
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.Lv_Up_Sound);
		
		// The level is raised by exactly one and experience is reset, and the new level is copied
		// to the player's n_AttackTrigger so the matching magic becomes available.
		mystic_Lv[id] = mystic_Lv[id] + 1;
		UnityEngine.Object.Instantiate(mysticLvUp_Prefab);
		mystic_Exp[id] = 0;
		
		( ( n_AttackTrigger )( GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) ) ) ).availableMagic_Lv[id] = mystic_Lv[id];
	}
	
	
	
	
	public virtual  void  Main (  )  {}
}
