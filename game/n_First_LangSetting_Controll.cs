/*
 * Runs a first-launch language picker drawn with the immediate-mode GUI. Start uses
 * Judge_1st_LangSetting to check whether the LangSet_1 key was ever saved. If it was not, Start
 * caches the click sound and the fader, centres the first panel and parks the second panel off the
 * right edge. On every OnGUI pass both panels are drawn. Picking a language slides the language
 * panel out and the confirm panel in, and NO swaps them back. YES starts a coroutine that fades,
 * stores the choice, marks the key and loads the title scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_First_LangSetting_Controll : MonoBehaviour {
    /// <summary>
    /// Confirmation texts are indexed by lang_Set_No_Init, so both arrays need entries at 0 and 1;
    /// the constructor sizes them to 2.
    /// </summary>
    public string[] disp_SetLang;
    public string[] disp_AftChange;
	/// <summary>
	/// Set once in Start from Judge_1st_LangSetting; while it is false OnGUI draws nothing.
	/// </summary>
	public bool 	first_LangSet_flg;
	public GUISkin 	guiSkin_self;
	/// <summary>
	/// These two flags pick the active panel; every handler that changes them sets one to true and
	/// the other to false.
	/// </summary>
	public bool 	first_LangSet_1stMenu_flg;
	public bool 	first_LangSet_2ndMenu_flg;
	/// <summary>
	/// Chosen language: the 日本語 button sets 0 and English sets 1; it is also the index into
	/// disp_SetLang and disp_AftChange.
	/// </summary>
	public int 		lang_Set_No_Init;

    /// <summary>
    /// Time.time of the last GUI pass that drew the panel as active; an inactive panel keeps being
    /// drawn for 2 seconds after this so it can slide away.
    /// </summary>
    private float remainingTime_LangSet_1stMenu_Gr;
    private float remainingTime_LangSet_2ndMenu_Gr;
    
	public Texture2D menuBK_Tex;
	public float m1Gr_x;
	public float m1Gr_y;
	public float m1Gr_width;
	public float m1Gr_height;

	/// <summary>
	/// Rects from here down to the buttons are relative to the panel group, so they move with the
	/// panel's x.
	/// </summary>
	public float m1BK_x;
	public float m1BK_y;
	public float m1BK_width;
	public float m1BK_height;

	public float msg_SeleLangBK_x;
	public float msg_SeleLangBK_y;
	public float msg_SeleLangBK_width;
	public float msg_SeleLangBK_height;

	public float msg_SeleLang_x;
	public float msg_SeleLang_y;
	public float msg_SeleLang_width;
	public float msg_SeleLang_height;

	public float buttonBK_x;
	public float buttonBK_y;
	public float buttonBK_width;
	public float buttonBK_height;

	public float Button_Jap_x;
	public float Button_Jap_y;
	public float Button_Jap_width;
	public float Button_Jap_height;

	public float Button_Eng_x;
	public float Button_Eng_y;
	public float Button_Eng_width;
	public float Button_Eng_height;

	//########################################
	
	public float m2Gr_x;
	public float m2Gr_y;
	public float m2Gr_width;
	public float m2Gr_height;

	public float m2BK_x;
	public float m2BK_y;
	public float m2BK_width;
	public float m2BK_height;

	public float comfirmBK_x;
	public float comfirmBK_y;
	public float comfirmBK_width;
	public float comfirmBK_height;

	public float msg_SetLang_x;
	public float msg_SetLang_y;
	public float msg_SetLang_width;
	public float msg_SetLang_height;

	public float msg_AftChange_x;
	public float msg_AftChange_y;
	public float msg_AftChange_width;
	public float msg_AftChange_height;


	public float button2ndBK_x;
	public float button2ndBK_y;
	public float button2ndBK_width;
	public float button2ndBK_height;

	public float Yes_x;
	public float Yes_y;
	public float Yes_width;
	public float Yes_height;

	public float No_x;
	public float No_y;
	public float No_width;
	public float No_height;

	//########################################
	private bool buttonLock_flg;
	public FadeInOut_White fadeInOut_White_cash;
	public GUIStyle dummyGUI;
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/// <summary>
	/// Sets array lengths and sizes only; positions start at 0, and values saved in the Inspector
	/// replace these, as with any serialized field.
	/// </summary>
	public n_First_LangSetting_Controll() {
        disp_SetLang    	= new string[2];
		disp_AftChange		= new string[2];
		m1Gr_width 			= 700;
		m1Gr_height 		= 500;
		m1BK_width 			= 650;
		m1BK_height 		= 450;
		msg_SeleLangBK_width = 400;
		msg_SeleLangBK_height= 200;
		msg_SeleLang_width 	= 400;
		msg_SeleLang_height	= 200;
		buttonBK_width 		= 400;
		buttonBK_height 	= 300;
		Button_Jap_width 	= 200;
		Button_Jap_height 	= 100;
		Button_Eng_width 	= 200;
		Button_Eng_height 	= 100;
		//#########################
		m2Gr_width 			= 700;
		m2Gr_height 		= 500;
		m2BK_width 			= 650;
		m2BK_height 		= 450;
		comfirmBK_width 	= 400;
		comfirmBK_height	= 300;
		msg_SetLang_width 	= 300;
		msg_SetLang_height 	= 80;
		msg_AftChange_width = 300;
		msg_AftChange_height= 80;
		Yes_width 			= 150;
		Yes_height 			= 70;
		No_width 			= 150;
		No_height 			= 70;
    }

	/// <summary>
	/// Finds the AudioSource tagged SE_AudioSystem, then the n_pMenu_SE_DB on its
	/// n_SE_AudioSystem's pMenu_SE object; every panel button plays its LoadSound, so this must run
	/// before any click.
	/// </summary>
	public virtual void Cash_SE_AudioSystem() {
		pSE_AudioSource_cash = GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource)) as AudioSource;
		pMenu_SE_DB_cash     = (pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem)) as n_SE_AudioSystem).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)) as n_pMenu_SE_DB;
	}

	public virtual bool Judge_1st_LangSetting() {

		// -10 is returned when the key was never saved; LangSet_2ndMenu_Yes writes 100 once a
		// choice is confirmed.
		int judge_LangSet = PlayerPrefs.GetInt("LangSet_1",-10);
		bool return_flg = false;

		// A missing key shows the picker. A positive value (100 after a confirm) removes the
		// First_LangSetting_Data object and loads Title_Scene. Any other value, such as 0, returns
		// false without loading, so nothing is drawn.
		if(judge_LangSet == -10) {
			return_flg 					= true;
			first_LangSet_1stMenu_flg	= true;
		}else if(judge_LangSet > 0) {
			(GameObject.FindGameObjectWithTag("First_LangSetting_Data").GetComponent(typeof(n_DestroyGameObgect)) as n_DestroyGameObgect).DestroyGameObject();
			Application.LoadLevel("Title_Scene");
		}
	
		return return_flg;
	}

	// Use this for initialization
	public virtual void Start () {
		first_LangSet_flg = Judge_1st_LangSetting();

		if(first_LangSet_flg) {
			Cash_SE_AudioSystem();

			fadeInOut_White_cash = GameObject.FindGameObjectWithTag("First_LangSetting_Data").GetComponent(typeof(FadeInOut_White)) as FadeInOut_White;
			// For example, on a 1280-wide screen the first panel starts at 640 - 350 = 290 and the
			// second at 1280 + 350 = 1630, from where LangSet_2ndMenu slides it in.
			m1Gr_x = (Screen.width / 2) - (m1Gr_width / 2);
			m2Gr_x = Screen.width + (m2Gr_width / 2);
		}
	}

	/// <summary>
	/// Fades to white, and after 1 second passes the choice to n_First_LangSetting_Data and marks
	/// setup done so the next launch skips the picker. After another 0.2 seconds it loads the title
	/// scene.
	/// </summary>
	public virtual IEnumerator LangSet_2ndMenu_Yes () {
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		(GameObject.FindGameObjectWithTag("First_LangSetting_Data").GetComponent(typeof(n_First_LangSetting_Data)) as n_First_LangSetting_Data).lang_Set_No_Init_copy = lang_Set_No_Init;
		PlayerPrefs.SetInt("LangSet_1" , 100);	// System Save OK
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Title_Scene");
	}

	public virtual void LangSet_1stMenu () {

		float cash_m1Gr = m1Gr_x;
		// Velocity restarts at zero on every call, so each SmoothDamp step is computed afresh from
		// the current x toward the target, capped at 3500 pixels per second.
		Vector3 cash_velocity = Vector3.zero;
		if(first_LangSet_1stMenu_flg) {
		
			// The active language panel slides toward x = 168.
			m1Gr_x	= Mathf.SmoothDamp ( cash_m1Gr , 168 , ref  cash_velocity.x, 0.1f, 3500 );
            GUI.BeginGroup (new Rect (m1Gr_x 			, m1Gr_y 			, m1Gr_width 			, m1Gr_height));
            GUI.DrawTexture(new Rect (m1BK_x 			, m1BK_y 			, m1BK_width 			, m1BK_height), menuBK_Tex);
            GUI.Box        (new Rect (msg_SeleLangBK_x 	, msg_SeleLangBK_y  , msg_SeleLangBK_width 	, msg_SeleLangBK_height),string.Empty);
            GUI.Label      (new Rect (msg_SeleLang_x 	, msg_SeleLang_y	, msg_SeleLang_width 	, msg_SeleLang_height),"Select Language","NewGame_Disp");
            GUI.Box        (new Rect (buttonBK_x 		, buttonBK_y 		, buttonBK_width 		, buttonBK_height),string.Empty) ;
            if(GUI.Button  (new Rect (Button_Jap_x 		, Button_Jap_y 		, Button_Jap_width 		, Button_Jap_height),"日本語","StyleChangeButton_YesNo_After_2_Ome")) {
				//SE
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
				
            	// LangSet_2ndMenu runs right after this in the same OnGUI pass, so the confirm
            	// panel already draws as active with its buttons unlocked.
            	lang_Set_No_Init		= 0;
            	first_LangSet_1stMenu_flg	= false;
            	first_LangSet_2ndMenu_flg	= true;
            	buttonLock_flg				= false;
            }
            if(GUI.Button  (new Rect (Button_Eng_x 		, Button_Eng_y		, Button_Eng_width		, Button_Eng_height),"English","StyleChangeButton_YesNo_After_2_Ome")) {
				//SE
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
				
            	lang_Set_No_Init		= 1;
            	first_LangSet_1stMenu_flg	= false;
            	first_LangSet_2ndMenu_flg	= true;
            	buttonLock_flg				= false;
            }

            GUI.EndGroup();
			
            remainingTime_LangSet_1stMenu_Gr = Time.time;
		}else {
			// Once 2 seconds have passed since the panel was last active, it is not drawn at all.
			if(remainingTime_LangSet_1stMenu_Gr + 2.0f <= Time.time) {return;}
			// The panel slides out toward x = 1400; its buttons are drawn, but their clicks are
			// ignored.
			m1Gr_x	= Mathf.SmoothDamp ( cash_m1Gr , 1400 , ref  cash_velocity.x, 0.1f, 3500 );
			
            GUI.BeginGroup (new Rect (m1Gr_x 			, m1Gr_y 			, m1Gr_width 			, m1Gr_height));
            GUI.DrawTexture(new Rect (m1BK_x 			, m1BK_y 			, m1BK_width 			, m1BK_height), menuBK_Tex);
            GUI.Box        (new Rect (msg_SeleLangBK_x 	, msg_SeleLangBK_y  , msg_SeleLangBK_width 	, msg_SeleLangBK_height),string.Empty);
            
            GUI.Label      (new Rect (msg_SeleLang_x 	, msg_SeleLang_y	, msg_SeleLang_width 	, msg_SeleLang_height),"Select Language","NewGame_Disp");
            
            GUI.Box        (new Rect (buttonBK_x 		, buttonBK_y 		, buttonBK_width 		, buttonBK_height),string.Empty) ;
            GUI.Button     (new Rect (Button_Jap_x 		, Button_Jap_y 		, Button_Jap_width 		, Button_Jap_height),"日本語","StyleChangeButton_YesNo_After_2_Ome");
            GUI.Button     (new Rect (Button_Eng_x 		, Button_Eng_y		, Button_Eng_width		, Button_Eng_height),"English","StyleChangeButton_YesNo_After_2_Ome");
                    
            GUI.EndGroup();
		}
	}

	public virtual void LangSet_2ndMenu () {

		float cash_m2Gr = m2Gr_x;
		Vector3 cash_velocity = Vector3.zero;
		
		if(first_LangSet_2ndMenu_flg) {

			// The active confirm panel slides toward x = 111.
			m2Gr_x	= Mathf.SmoothDamp ( cash_m2Gr ,  111 , ref  cash_velocity.x, 0.1f, 3500 );
            GUI.BeginGroup (new Rect (m2Gr_x 		, m2Gr_y 		, m2Gr_width 		, m2Gr_height));
            GUI.DrawTexture(new Rect (m2BK_x 		, m2BK_y 		, m2BK_width 		, m2BK_height), menuBK_Tex);
            GUI.Box        (new Rect (comfirmBK_x 	, comfirmBK_y   , comfirmBK_width 	, comfirmBK_height),string.Empty);
            // lang_Set_No_Init must be a valid index into both arrays; the language buttons only
            // ever set 0 or 1.
            GUI.Label      (new Rect (msg_SetLang_x 	, msg_SetLang_y	, msg_SetLang_width , msg_SetLang_height),disp_SetLang[lang_Set_No_Init],"SaveLoad_String");
            GUI.Label      (new Rect (msg_AftChange_x 	, msg_AftChange_y, msg_AftChange_width, msg_AftChange_height),disp_AftChange[lang_Set_No_Init],"SaveLoad_String");
            GUI.Box        (new Rect (button2ndBK_x 	, button2ndBK_y , button2ndBK_width , button2ndBK_height),string.Empty);
            // GUI.Button is evaluated before the lock test, so a locked button is still drawn;
            // only its click is ignored.
            if(GUI.Button  (new Rect (Yes_x 			, Yes_y 		, Yes_width 		, Yes_height),"YES","StyleChangeButton_YesNo_After") && !buttonLock_flg) {
				
				buttonLock_flg = true;
				//SE
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
				
				StartCoroutine(LangSet_2ndMenu_Yes());
				
            }
            // NO returns to the language panel but leaves the lock on until a language is picked
            // again.
            if(GUI.Button  (new Rect (No_x 				, No_y 			, No_width 			, No_height),"NO","StyleChangeButton_YesNo_After") && !buttonLock_flg) {
				
				buttonLock_flg = true;
				//SE
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.LoadSound);
				
            	first_LangSet_2ndMenu_flg		= false;
            	first_LangSet_1stMenu_flg		= true;
            }
            
            GUI.EndGroup();
				
            remainingTime_LangSet_2ndMenu_Gr = Time.time;
		}else {
			// Before this panel has ever been active, the timestamp is 0, so this branch draws it
			// only while Time.time is under 2 seconds.
			if(remainingTime_LangSet_2ndMenu_Gr + 2.0f <= Time.time) {return;}
			// The inactive target is Screen.width - 350, for example 930 on a 1280-wide screen,
			// where half of the 700-wide group lies past the right edge.
			m2Gr_x	= Mathf.SmoothDamp ( cash_m2Gr , -(m2Gr_width / 2) + Screen.width , ref  cash_velocity.x, 0.1f, 3500 );
			
            GUI.BeginGroup (new Rect (m2Gr_x 		, m2Gr_y 		, m2Gr_width 		, m2Gr_height));
            GUI.DrawTexture(new Rect (m2BK_x 		, m2BK_y 		, m2BK_width 		, m2BK_height), menuBK_Tex);
            GUI.Box        (new Rect (comfirmBK_x 	, comfirmBK_y   , comfirmBK_width 	, comfirmBK_height),string.Empty);
            GUI.Label      (new Rect (msg_SetLang_x 	, msg_SetLang_y	, msg_SetLang_width , msg_SetLang_height),disp_SetLang[lang_Set_No_Init],"SaveLoad_String");
            GUI.Label      (new Rect (msg_AftChange_x 	, msg_AftChange_y, msg_AftChange_width, msg_AftChange_height),disp_AftChange[lang_Set_No_Init],"SaveLoad_String");
            GUI.Box        (new Rect (button2ndBK_x 	, button2ndBK_y , button2ndBK_width , button2ndBK_height),string.Empty);
            GUI.Button     (new Rect (Yes_x 			, Yes_y 		, Yes_width 		, Yes_height),"YES","StyleChangeButton_YesNo_After");
            GUI.Button     (new Rect (No_x 				, No_y 			, No_width 			, No_height),"NO","StyleChangeButton_YesNo_After");   
			
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// The first panel is drawn before the second, so the second panel lies on top where they
	/// overlap.
	/// </summary>
	public virtual void OnGUI () {

        if(first_LangSet_flg) {
	        GUI.skin = guiSkin_self;
			
			LangSet_1stMenu	();
			LangSet_2ndMenu	();
    	}
    }
}
