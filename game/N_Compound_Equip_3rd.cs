/*
 * Shows the "compounding in progress" step of a crafting flow. While compItem_3rd_flg is set,
 * OnGUI draws a localized finish button and a status label over a black box whose opacity pulses
 * with the sine value that Update computes. Pressing the button passes control on: it raises flags
 * on the 4th and 1st stage components, clears its own flag, swaps the cameras back, switches off
 * the 2nd stage's effect scene and starts a coroutine that plays a sound and then a voice. Start
 * must run before the GUI appears, because it caches the tagged objects, sibling components and
 * language index that OnGUI uses.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class n_Compound_Equip_3rd : MonoBehaviour
{
	/// <summary>
	/// Indexed by lang_Set_No_copy, so with two entries the language number must be 0 or 1.
	/// </summary>
	public string[] pushButton = new string[2];			//ボタンテキスト
	public string[] disp_Compounding = new string[2];			//実行中テキスト
	
	/// <summary>
	/// Nothing here sets this true; it is cleared when the finish button is pressed.
	/// </summary>
	public bool compItem_3rd_flg;						//フラグ (条件付き再起呼び出し用)

	//スクリプトキャッシュ用
	public n_Compound_Equip_4th compound_Equip_4th_cash;
	public n_Compound_Equip_1st compound_Equip_1st_cash;
	public n_Compound_Equip_2nd compound_Equip_2nd_cash;
	
	public GUISkin guiSkin_Self;	//GUIスキン格納用
	
	//---------- キャラ位置補正用カメラ ----------
	public Camera camera_Sub1;
	public Camera camera_Sub2;
	//--------------------------------------------

	//実行中表示位置(背景)
	public float beingCompDisp_BK_x;
	public float beingCompDisp_BK_y;
	public float beingCompDisp_BK_width;
	public float beingCompDisp_BK_height;
	
	//実行中表示位置(テキスト)
	public float beingCompDisp_x;
	public float beingCompDisp_y;
	public float beingCompDisp_width;
	public float beingCompDisp_height;

	//ボタン位置
	public float pushBu_x;
	public float pushBu_y;
	public float pushBu_width;
	public float pushBu_height;
	
	//文字透過度合い
	float alpha = 1;

	//点滅実行中表示余白用テクスチャ
	Texture2D textureSelfBk;

	public float flashSpeed = 5;

	//---------- ボイス再生用 ----------
	GameObject alternateChar_System_Home_Obj_cash;
	n_AlternateChar_System_Home alternateChar_System_Home_cash;
	n_Voice_Home_DB voice_DB_cash;
	public int voiceDB_No_cp;
	//----------------------------------

	//---------- SE再生用 ----------
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;
	//----------------------------

	int lang_Set_No_copy;
	
	/// <summary>
	/// Replaces the index read in Start, with no range check against the text arrays.
	/// </summary>
	public virtual void Language_Set_No_Change( int lang_Set_No ){
		lang_Set_No_copy = lang_Set_No;
	}
	public virtual void Init_Lang_Set(){
		lang_Set_No_copy = ( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Language_Controll) ) as n_Language_Controll ).lang_Set_No;
	}
	public virtual void Cash_SE_AudioSystem(){
		pSE_AudioSource_cash = ( GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent( typeof(AudioSource) ) as AudioSource );
		// Reaches the menu sound table through the n_SE_AudioSystem on the tagged audio object,
		// via its pMenu_SE object.
		pMenu_SE_DB_cash = ( ( pSE_AudioSource_cash.GetComponent( typeof(n_SE_AudioSystem) ) as n_SE_AudioSystem ).pMenu_SE.GetComponent( typeof(n_pMenu_SE_DB) ) as n_pMenu_SE_DB );
	}

	public virtual void Awake (){
		// A 1x1 black pixel that DrawTexture stretches over the whole background rectangle.
		textureSelfBk = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		textureSelfBk.SetPixel(0, 0, Color.black);
		textureSelfBk.Apply();
	}
	
	public virtual void Start () {
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = ( alternateChar_System_Home_Obj_cash.GetComponent( typeof(n_AlternateChar_System_Home) ) ) as n_AlternateChar_System_Home;
		voice_DB_cash = ( GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent( typeof(n_Voice_Home_DB) ) ) as n_Voice_Home_DB;
		
		compound_Equip_4th_cash = ( GetComponent( typeof(n_Compound_Equip_4th) ) ) as n_Compound_Equip_4th;
		compound_Equip_1st_cash = ( GetComponent( typeof(n_Compound_Equip_1st) ) ) as n_Compound_Equip_1st;
		compound_Equip_2nd_cash = ( GetComponent( typeof(n_Compound_Equip_2nd) ) ) as n_Compound_Equip_2nd;
		
		camera_Sub1 = ( GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent( typeof(Camera) ) ) as Camera ;
		camera_Sub2 = ( GameObject.FindGameObjectWithTag("Compound_Camera").GetComponent( typeof(Camera) ) ) as Camera ;
		
		Init_Lang_Set();
		Cash_SE_AudioSystem();
	}
	
	public virtual void Update () {

		// Sin runs from -1 to 1, so the box is invisible for half of each cycle. The period is
		// 2π/flashSpeed: at 5, about 1.26 seconds.
		if( compItem_3rd_flg ) alpha = Mathf.Sin(Time.time*flashSpeed);

	}
	
	public virtual IEnumerator Voice_SE_ItsFinished(){
		
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuSelect );
		// The pause lets the menu sound start before the voice.
		yield return new WaitForSeconds(0.3f);
		
		// The character system's current voice number picks the entry, so it must be a valid index
		// into voiceHome.
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		// Uses the legacy audio shortcut, which needs an AudioSource on this object.
		audio.clip = voice_DB_cash.voiceHome[ voiceDB_No_cp ].vo_ItsFinished;
		audio.PlayOneShot( voice_DB_cash.voiceHome[ voiceDB_No_cp ].vo_ItsFinished );
	}
	
	public virtual void OnGUI()
	{
		if( guiSkin_Self ) GUI.skin = guiSkin_Self;

		if( compItem_3rd_flg ){
		
			//実行終了ボタン
			if( GUI.Button( new Rect( pushBu_x,pushBu_y,pushBu_width,pushBu_height ), pushButton[lang_Set_No_copy] , "comfirmMaterial" ) ){
				compound_Equip_4th_cash.compItem_4th_flg = true;
				compound_Equip_1st_cash.compItemTitle_flg = true;
					
				compItem_3rd_flg = false;
					
				camera_Sub1.enabled = true;
				camera_Sub2.enabled = false;
					
				// Runs before this frame's box and label are drawn. Because the flag is already
				// cleared, they are drawn only once more.
				compound_Equip_2nd_cash.CompoundEffectScene_OFF();
					
				StartCoroutine( Voice_SE_ItsFinished() );
			}
				
			//実行中表示背景用余白
			GUI.Box( new Rect( beingCompDisp_BK_x, beingCompDisp_BK_y,beingCompDisp_BK_width, beingCompDisp_BK_height ), string.Empty );
			//実行中表示
			GUI.Label( new Rect( beingCompDisp_x, beingCompDisp_y, beingCompDisp_width, beingCompDisp_height) , disp_Compounding[ lang_Set_No_copy ] ,"HomeMenu_Title" );
			//実行中表示背景
			Color color = GUI.color;
			color.a = alpha;
			GUI.color = color;
			GUI.DrawTexture(  new Rect( beingCompDisp_BK_x, beingCompDisp_BK_y,beingCompDisp_BK_width, beingCompDisp_BK_height ), textureSelfBk );
		
		}
		
	}
	
	public virtual void Main () {
	}
}
