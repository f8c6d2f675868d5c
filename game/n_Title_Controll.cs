/*
 * Runs the title screen through OnGUI: while titleMenu_flg is set, it paints a white background,
 * the title image picked by lang_Set_No_copy, two character images and four buttons. Awake caches
 * the tagged controller, player manager and camera objects. Start caches the sound source and
 * language number, and fades the title back in when the player returns from a load, save or manual
 * screen. Load Game and Manual fade to white, set hand-off flags on n_CharChange_PlayerManage and
 * load another scene. New Game and Config fade out and in while a sub-menu replaces the title, and
 * FB_Button_flg locks the buttons during every transition.
 */
using UnityEngine;
using System.Collections;

public class n_Title_Controll : MonoBehaviour 
{
	public GUISkin guiSkin_self;
	public float btn_x;
	public float btn_y;
	public float btn_width = 300;
	public float btn_height = 60;
	/// <summary>
	/// Vertical step between buttons: with btn_y 400 and btn_Interval 80, the four buttons sit at
	/// 400, 480, 560 and 640.
	/// </summary>
	public float btn_Interval;
	
	private GameObject newGame_Controll_cash;
	private GameObject load_Controll_cash;
	private GameObject config_Controll_cash;
	
	private n_NewGame_Menu_1st NewGame_Menu_1st_cash;
	private n_Load_Menu_1st load_Menu_1st_cash;
	private n_Config_Menu config_Menu_cash;
	
	private GameObject mainCamera_cash;
	private FadeInOut_White fadeInOut_White_cash;
	
	public bool titleMenu_flg = true;
	/// <summary>
	/// True while a transition runs; OnGUI ignores clicks until a coroutine clears it.
	/// </summary>
	public bool FB_Button_flg;

	public Texture2D[] Title_Tex;

	public float[] titleTex_x;
	public float[] titleTex_y;
	public float[] titleTex_width;
	public float[] titleTex_height;

	public Texture2D Title_Char;
	public float titleChar_x;
	public float titleChar_y;
	public float titleChar_width;
	public float titleChar_height;

	public Texture2D Title_Char2;
	public float titleChar2_x;
	public float titleChar2_y;
	public float titleChar2_width;
	public float titleChar2_height;

	public GameObject player_Manage_cash;
	public n_CharChange_PlayerManage charChange_PlayerManage_cash;

	#region SE設定用の変数
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	
	#endregion

	private Texture2D textureSelf_White;
	
	public n_Title_Controll()
	{
		// Two entries per array, one for each language number; lang_Set_No_copy indexes all five
		// arrays, so it must stay below their length.
		Title_Tex= new Texture2D[2];

		titleTex_x= new float[2];
		titleTex_y= new float[2];
		titleTex_width= new float[2];
		titleTex_height= new float[2];
	}
	
	public int lang_Set_No_copy;
	/// <summary>
	/// OnGUI reads this number on every pass, so a change shows at the next repaint.
	/// </summary>
	public virtual void Language_Set_No_Change( int lang_Set_No )
	{
		lang_Set_No_copy = lang_Set_No;
	}
	
	public virtual void Init_Lang_Set()
	{
		n_Language_Controll language_Controll_cash = (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Language_Controll) );
		lang_Set_No_copy = language_Controll_cash.lang_Set_No;
	}
	
	public virtual void White_Texture_Setting()
	{
		// A 1x1 white texture that OnGUI stretches over the whole screen; Apply uploads the pixel
		// set on the next line.
		textureSelf_White = new Texture2D(1, 1,TextureFormat.RGBA32,false);
		textureSelf_White.SetPixel(0,0,Color.white);
		textureSelf_White.Apply();
	}
	
	#region SE設定用の関数
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash= (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		// Goes from the SE_AudioSystem object's AudioSource to its n_SE_AudioSystem, then to the
		// n_pMenu_SE_DB on that component's pMenu_SE object; every button plays the decision clip
		// from it.
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)(pSE_AudioSource_cash).GetComponent(typeof(n_SE_AudioSystem)) ).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}
	#endregion
	
	public void Awake()
	{
		White_Texture_Setting();
		titleMenu_flg = true;
		newGame_Controll_cash = GameObject.FindGameObjectWithTag ("NewGame_Controll");
		load_Controll_cash = GameObject.FindGameObjectWithTag ("Load_Controll");
		config_Controll_cash = GameObject.FindGameObjectWithTag ("Config_Controll");

		player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		charChange_PlayerManage_cash = (n_CharChange_PlayerManage)player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
		NewGame_Menu_1st_cash = (n_NewGame_Menu_1st)newGame_Controll_cash.GetComponent( typeof(n_NewGame_Menu_1st) );
		config_Menu_cash = (n_Config_Menu)config_Controll_cash.GetComponent( typeof(n_Config_Menu) );

		mainCamera_cash = GameObject.FindGameObjectWithTag ("MainCamera");
		fadeInOut_White_cash = (FadeInOut_White)mainCamera_cash.GetComponent( typeof(FadeInOut_White) );
	}
	
	public void Start()
	{
		#region SE設定用の関数
		Cash_SE_AudioSystem();
		#endregion
		
		Init_Lang_Set();
		// Both crystal save flags are cleared on every title load, whichever branch follows.
		charChange_PlayerManage_cash.Crystal_To_Save_flg = false;
		charChange_PlayerManage_cash.Crystal_To_Save_Spawn_flg = false;
		
		// The flags are tested in this order, so when loadMenu_Open_flg and
		// eachTitle_To_ManualTop_flg are both set, the first branch runs and clears both. Each
		// branch sets FB_Button_flg before TitleMenu_Open, which keeps the buttons locked until
		// its fade ends. With no flag set, the title shows at once without a fade.
		if( charChange_PlayerManage_cash.loadMenu_Open_flg )
		{
			charChange_PlayerManage_cash.loadMenu_Open_flg = false;
			charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg = false;
			FB_Button_flg = true;
			StartCoroutine(  TitleMenu_Open() );
		}
		else if( charChange_PlayerManage_cash.Save_To_Title2nd_flg )
		{
			charChange_PlayerManage_cash.Save_To_Title2nd_flg = false;
			FB_Button_flg = true;
			StartCoroutine(  TitleMenu_Open() );
		}		
		else if( charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg )
		{
			charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg = false;
			charChange_PlayerManage_cash.loadMenu_Open_flg = false;
			FB_Button_flg = true;
			StartCoroutine(  TitleMenu_Open() );
		}

	}
	
	/// <summary>
	/// After three seconds of fade-out, it hides the title and sets spawnTrigger_flg and
	/// loadMenu_Open_flg, so the next title load takes Start's first branch. It then sets
	/// SceneField_PlayerSpawn_No to -10 on both the Player_Manage and the Player objects before
	/// loading Load_Scene_Title.
	/// </summary>
	public virtual IEnumerator ChangeMenu_WhiteFade()
	{
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		yield return new WaitForSeconds(2.0f);
		titleMenu_flg = false;
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		charChange_PlayerManage_cash.loadMenu_Open_flg = true;

		((n_Scene_Field_Manage)player_Manage_cash.GetComponent( typeof(n_Scene_Field_Manage) )).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent( typeof(n_Scene_Field_Manage) )).SceneField_PlayerSpawn_No = -10;
	
		Application.LoadLevel("Load_Scene_Title");

	}
	
	public virtual IEnumerator ChangeMenu_WhiteFade_Manual()
	{
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		yield return new WaitForSeconds(2.0f);
		titleMenu_flg = false;
		charChange_PlayerManage_cash.spawnTrigger_flg = true;
		charChange_PlayerManage_cash.loadMenu_Open_flg = true;
		// This is the one flag added over ChangeMenu_WhiteFade; the next title load clears it
		// through Start's first branch, since loadMenu_Open_flg is set as well.
		charChange_PlayerManage_cash.eachTitle_To_ManualTop_flg = true;

		((n_Scene_Field_Manage)player_Manage_cash.GetComponent( typeof(n_Scene_Field_Manage) )).SceneField_PlayerSpawn_No = -10;
		((n_Scene_Field_Manage)GameObject.FindGameObjectWithTag("Player").GetComponent( typeof(n_Scene_Field_Manage) )).SceneField_PlayerSpawn_No = -10;

		Application.LoadLevel("Manual_Top");

	}
	
	/// <summary>
	/// Fades to white for 3 s, then fades back in for 2.2 s, 5.2 s in all; whiteFade_flg is true
	/// only during the fade-in.
	/// </summary>
	public virtual IEnumerator ChangeMenu_WhiteFade_NewGame()
	{
		fadeInOut_White_cash.fadeOut_White();
		yield return new WaitForSeconds(1.0f);
		yield return new WaitForSeconds(2.0f);
		fadeInOut_White_cash.whiteFade_flg = true;
		fadeInOut_White_cash.fadeIn_White();
		yield return new WaitForSeconds(2.2f);
		fadeInOut_White_cash.whiteFade_flg = false;
	}
	
	/// <summary>
	/// Runs beside the white fade. Opening swaps the title for the new-game menu at 1.5 s, under
	/// the white, and leaves FB_Button_flg set. Closing shows the title at 1.5 s and frees the
	/// buttons 3.7 s later, at 5.2 s, when a fade of that length ends.
	/// </summary>
	public virtual IEnumerator OnOffMenu_NewGameMenu()
	{
		if( !NewGame_Menu_1st_cash.newGame_1st_flg )
		{
			yield return new WaitForSeconds(1.5f);
			NewGame_Menu_1st_cash.newGame_1st_flg = true;
			titleMenu_flg = false;
		}
		else
		{
			yield return new WaitForSeconds(1.5f);
			NewGame_Menu_1st_cash.newGame_1st_flg = false;
			titleMenu_flg = true;
			
			yield return new WaitForSeconds(3.7f);
			FB_Button_flg = false;
			
		}
	}
	
	public virtual IEnumerator OnOffMenu_LoadMenu()
	{
		if( !load_Menu_1st_cash.saveflg_1st )
		{
			yield return new WaitForSeconds(1.5f);
			load_Menu_1st_cash.saveflg_1st = true;
			load_Menu_1st_cash.Init_Cash();
			titleMenu_flg = false;
			
			yield return new WaitForSeconds(1.5f);
			// Set 1.5 s after the menu appears, 3 s after the call; the closing branch clears it
			// before its first wait.
			load_Menu_1st_cash.buttonLock_flg = true; 
		}
		else
		{
			load_Menu_1st_cash.buttonLock_flg = false;  
			yield return new WaitForSeconds(1.5f);
			load_Menu_1st_cash.saveflg_1st = false;
			titleMenu_flg = true;
			
			yield return new WaitForSeconds(3.7f);
			FB_Button_flg = false;
			
		}
	}

	public virtual IEnumerator OnOffMenu_ConfigMenu()
	{
		if( !config_Menu_cash.configDisp_flg )
		{
			yield return new WaitForSeconds(1.5f);
			config_Menu_cash.configDisp_flg = true;
			titleMenu_flg = false;

			yield return new WaitForSeconds(1.5f);
			config_Menu_cash.buttonLock_flg = true;
		}
		else
		{
			config_Menu_cash.buttonLock_flg = false;
			yield return new WaitForSeconds(1.5f);
			config_Menu_cash.configDisp_flg = false;
			titleMenu_flg = true;

			yield return new WaitForSeconds(3.7f);
			FB_Button_flg = false;
		}
	}

	/// <summary>
	/// Turns on the camera tagged Camera_LoadScene and starts the white fade-in; after 0.5 s it
	/// forces alpha to 0 and unlocks the buttons.
	/// </summary>
	public virtual IEnumerator TitleMenu_Open()
	{
		((Camera)GameObject.FindGameObjectWithTag("Camera_LoadScene").GetComponent( typeof(Camera) )).enabled = true;
		fadeInOut_White_cash.whiteFade_flg = true;
		fadeInOut_White_cash.fadeIn_White();
		yield return new WaitForSeconds(0.5f);
		fadeInOut_White_cash.alpha = 0;
		fadeInOut_White_cash.whiteFade_flg = false;
		FB_Button_flg = false;
	}

	public void OnGUI()
	{
		GUI.skin = guiSkin_self; 
		
		if( titleMenu_flg )
		{
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), textureSelf_White);

			// With lang_Set_No_copy 1, for example, this draws Title_Tex[1] at titleTex_x[1],
			// titleTex_y[1], sized by titleTex_width[1] and titleTex_height[1].
			GUI.DrawTexture (new Rect (titleTex_x[lang_Set_No_copy], titleTex_y[lang_Set_No_copy], titleTex_width[lang_Set_No_copy], titleTex_height[lang_Set_No_copy]), Title_Tex[lang_Set_No_copy]);

			GUI.DrawTexture (new Rect (titleChar_x, titleChar_y, titleChar_width, titleChar_height), Title_Char);
			GUI.DrawTexture (new Rect (titleChar2_x, titleChar2_y, titleChar2_width, titleChar2_height), Title_Char2);

			// GUI.Button comes first in each test, so the button is still drawn while
			// FB_Button_flg is set and only the click is ignored.
			if( GUI.Button(new Rect(btn_x,btn_y,btn_width, btn_height),"New  Game") && !FB_Button_flg )
			{
				#region SE設定用の関数
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
				#endregion
				
				FB_Button_flg = true;
				StartCoroutine( ChangeMenu_WhiteFade_NewGame() );
				StartCoroutine( OnOffMenu_NewGameMenu() );
			}
			if( GUI.Button(new Rect(btn_x,btn_y + btn_Interval,btn_width, btn_height),"Load  Game") && !FB_Button_flg )
			{
				#region SE設定用の関数
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
				#endregion
				
				FB_Button_flg = true;
				StartCoroutine( ChangeMenu_WhiteFade() );
			}
			
			if( GUI.Button(new Rect(btn_x,btn_y + btn_Interval*2,btn_width, btn_height),"Manual") && !FB_Button_flg )
			{
				#region SE設定用の関数
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
				#endregion
				
				FB_Button_flg = true;
				StartCoroutine( ChangeMenu_WhiteFade_Manual() );
			}

			if( GUI.Button(new Rect(btn_x,btn_y + btn_Interval*3,btn_width, btn_height),"Config") && !FB_Button_flg )
			{
				#region SE設定用の関数
				pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
				#endregion

				FB_Button_flg = true;
				// Config uses the same fade as New Game, after Adjust_ALLAudioVol on the config
				// menu.
				config_Menu_cash.Adjust_ALLAudioVol();
				StartCoroutine( ChangeMenu_WhiteFade_NewGame() );
				StartCoroutine( OnOffMenu_ConfigMenu() );
			}
		}
	}

	public virtual void Main()
	{
	}


}
