/*
 * Shows the third compounding stage: while compItem_3rd_flg is set, it draws a box with a
 * localized label from disp_Compounding under a flashing black overlay, plus a confirm button.
 * Start finds the sibling stage components, two cameras, a voice database and the menu sound
 * database through tags, then reads the language index. Pressing the button passes control on: it
 * sets the flag in n_Compound_Item_4th and the title flag in n_Compound_Item_1st, clears its own
 * flag, swaps the cameras back and turns off the effect scene in n_Compound_Item_2nd. A coroutine
 * then plays a select sound and, 0.3 seconds later, the character's finishing voice line.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class n_Compound_Item_3rd : MonoBehaviour
{
	/// <summary>
	/// Both text arrays hold two entries and are indexed by lang_Set_No_copy, so that index must be
	/// 0 or 1.
	/// </summary>
	public string[] pushButton = new string[2];
	public string[] disp_Compounding = new string[2];
	
	public bool compItem_3rd_flg;
	
	public n_Compound_Item_2nd compound_Item_2nd_cash;
	public n_Compound_Item_1st compound_Item_1st_cash;
	public n_Compound_Item_4th compound_Item_4th_cash;
	
	public GUISkin guiSkin_Self;
	
	public Camera camera_Sub1;
	public Camera camera_Sub2;
	
	public float beingCompDisp_BK_x;
	public float beingCompDisp_BK_y;
	public float beingCompDisp_BK_width;
	public float beingCompDisp_BK_height;
	
	public float beingCompDisp_x;
	public float beingCompDisp_y;
	public float beingCompDisp_width;
	public float beingCompDisp_height;
	
	public float pushBu_x;
	public float pushBu_y;
	public float pushBu_width;
	public float pushBu_height;
	
	
	/// <summary>
	/// Starts at 1 and changes only while the stage is active, so the overlay's first frame is
	/// fully opaque.
	/// </summary>
	private float alpha = 1f;
	
 	//BK Texture2D(Self)
	private Texture2D textureSelfBk;
	
	public float flashSpeed = 5;
	
	//alternateChar_System_Home
	private GameObject alternateChar_System_Home_Obj_cash;
	private n_AlternateChar_System_Home alternateChar_System_Home_cash;
	
	//Voice
	private n_Voice_Home_DB voice_DB_cash;
	public int voiceDB_No_cp;
	
	//n_SE
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;


	//Lang Set Copy
	private int lang_Set_No_copy;

	public virtual  void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual  void Init_Lang_Set()
	{
		// Reads the language index once from the n_Language_Controll on the object tagged
		// Player_Manage.
		lang_Set_No_copy = ((n_Language_Controll)(GameObject.FindGameObjectWithTag("Player_Manage") as GameObject).GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	
	//n_se System
	public virtual  void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (GameObject.FindGameObjectWithTag("SE_AudioSystem") as GameObject).GetComponent(typeof(AudioSource)) as AudioSource;
		// Follows the pMenu_SE field of the n_SE_AudioSystem on the same tagged object to reach
		// the menu sound database.
		pMenu_SE_DB_cash = ((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB)) as n_pMenu_SE_DB;		
	}
	
		
		
	public virtual  void Awake()
	{

		//Self Texture2D
		textureSelfBk = new Texture2D(1,1,TextureFormat.ARGB32, false);
		// A single black pixel, uploaded by Apply, which DrawTexture later stretches over the
		// whole background rect.
		textureSelfBk.SetPixel(0,0,Color.black);
		textureSelfBk.Apply();
		
	}
	
	public virtual  void Start()
	{
		
		//alternateChar_System_Home
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home)) as n_AlternateChar_System_Home;
		
		//Voice
		voice_DB_cash = ((n_Voice_Home_DB)(GameObject.FindGameObjectWithTag("VoiceGuild_DB") as GameObject).GetComponent(typeof(n_Voice_Home_DB)));
		
		// All three stage components are read from this same GameObject, so they must sit beside
		// this one.
		compound_Item_2nd_cash = (GetComponent(typeof(n_Compound_Item_2nd)) as n_Compound_Item_2nd);
		compound_Item_1st_cash = (GetComponent(typeof(n_Compound_Item_1st)) as n_Compound_Item_1st);
		compound_Item_4th_cash = (GetComponent(typeof(n_Compound_Item_4th)) as n_Compound_Item_4th);
		
		camera_Sub1 = (GameObject.FindGameObjectWithTag("HomeMenu_Camera") as GameObject).GetComponent(typeof(Camera)) as Camera;
		camera_Sub2 = (GameObject.FindGameObjectWithTag("Compound_Camera") as GameObject).GetComponent(typeof(Camera)) as Camera;
		Init_Lang_Set();
		Cash_SE_AudioSystem();
	}

	public virtual  void Update()
	{
				
		if (compItem_3rd_flg == true)
		{
			// Sine gives alpha values from -1 to 1; at the default flashSpeed of 5, one full cycle
			// takes about 1.26 seconds.
			alpha = Mathf.Sin(Time.time * flashSpeed) ;	
		}	
	}
	
	
	//Voice SE
	public virtual  IEnumerator Voice_SE_ItsFinished()
	{
		//SE
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
		yield return new WaitForSeconds(0.3f);
		
		// Reads the character index when the sound plays, not at Start, so a character change in
		// between is picked up.
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ItsFinished;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_ItsFinished);
	}
	
	

		
	//OnGUI
	public virtual  void OnGUI()
	{

		
		
		if (guiSkin_Self != null)
		{
			GUI.skin = guiSkin_Self;
		}
	
		
		
		if (compItem_3rd_flg == true)
		{
			
	
					
			// Both the button and the label rely on styles named in guiSkin_Self, so the skin must
			// define them.
			if ((GUI.Button(new Rect(pushBu_x, pushBu_y, pushBu_width, pushBu_height), pushButton[lang_Set_No_copy], "comfirmMaterial")))
			{
		
				
				compound_Item_4th_cash.compItem_4th_flg = true;
				compound_Item_1st_cash.compItemTitle_flg = true;
				
				// The flag is read once at the top of this block, so the box and overlay are still
				// drawn for the frame of the click.
				compItem_3rd_flg = false;
				
				camera_Sub1.enabled = true;
				camera_Sub2.enabled = false;
				
		
				compound_Item_2nd_cash.CompoundEffectScene_OFF();
				
				StartCoroutine(Voice_SE_ItsFinished());
				
			}
			
			
			
			GUI.Box(new Rect(beingCompDisp_BK_x, beingCompDisp_BK_y, beingCompDisp_BK_width, beingCompDisp_BK_height), string.Empty);			
			GUI.Label(new Rect(beingCompDisp_x, beingCompDisp_y, beingCompDisp_width, beingCompDisp_height), disp_Compounding[lang_Set_No_copy], "HomeMenu_Title");
			
			//CompoundArea
			Color alphaColor = GUI.color;
			alphaColor.a = alpha;
			GUI.color = alphaColor;
			// Drawn last so the black pulse lies over the box and label in the same rect.
			GUI.DrawTexture(new Rect(beingCompDisp_BK_x, beingCompDisp_BK_y, beingCompDisp_BK_width, beingCompDisp_BK_height), textureSelfBk);
			
			
			
		}
		

	}

	
	public virtual  void Main()
	{
	}
	
}
