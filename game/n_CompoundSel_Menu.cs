/*
 * Draws a sliding three-button composition selection panel in OnGUI and routes its buttons to
 * toggles shared with other menu components. Start caches the sibling n_HomeMenu_Main and the two
 * first-stage compound components, the voice database and alternate-character component found by
 * tag, the language index and the menu sound-effect source. While compoundSelMenu_copy_flg is
 * true, the panel slides toward x 37.17 and its buttons work. Once it turns false, the panel is
 * still drawn, inert, for one second while it slides to x -600. Item and equip clicks start a
 * coroutine that plays the decision sound, waits 0.2 seconds, then plays the character's voice
 * line.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_CompoundSel_Menu : MonoBehaviour
{
	//CompoundSel_Menu:L--119
	//ボタン
	public string[] itemComposition;
	/// <summary>
	/// Each label array is indexed by lang_Set_No_copy (0 ja, 1 en per the notes below), so it
	/// needs an entry for every language number in use.
	/// </summary>
	public string[] equipComposition;
	public string[] CancelComposition;
	
	//ボタン
    public GUISkin guiSkin_Self;

	//CompoundSelmenuを開くか閉じるか判定。
	public bool compoundSelMenu_copy_flg;
	
	//Need of Ajustment of Each item(liked GUI). Buttons,Group
	public float compoundSel_Gr_x;
	public float compoundSel_Gr_y;
	public float compoundSel_Gr_width;
	public float compoundSel_Gr_height;
	
	/// <summary>
	/// The background box and button rects are drawn inside GUI.BeginGroup, so their x and y are
	/// offsets from the group's top-left corner, which moves as compoundSel_Gr_x is damped.
	/// </summary>
	public float compoundSel_BK_x;
	public float compoundSel_BK_y;
	public float compoundSel_BK_width;
	public float compoundSel_BK_height;
	
	public float compSel_Item_x;
	public float compSel_Item_y;
	public float compSel_Item_width;
	public float compSel_Item_height;
	
	public float compSel_Equip_x;
	public float compSel_Equip_y;
	public float compSel_Equip_width;
	public float compSel_Equip_height;
	
	public float compSel_Cancel_x;
	public float compSel_Cancel_y;
	public float compSel_Cancel_width;
	public float compSel_Cancel_height;
	
	//GSMenu_SP用 別chのclick_gs_menu_spinner_verocity_copyの値等 → Vector3.zero
	//引数代入用
	public float compSel_RemainingTime;
	/// <summary>
	/// Carries the SmoothDamp velocity between OnGUI calls. Only its x is used, and the opening and
	/// closing slides share it, so a reversed slide starts with the previous speed.
	/// </summary>
	private Vector3 verocity_compSel;
	
	//Cache
	//HomeMenu_Main
	public n_HomeMenu_Main homeMenu_Main_cash;
	//CompItem1st
	public n_Compound_Item_1st compoundItem_1st_cash;
	public n_Compound_Equip_1st compoundEquip_1st_cash;
	
	//CompoundItem_1stトグル用
	public bool compItem_1st_copy_flg;
	//CompoundEquip_1stトグル用
	public bool compEquip_1st_flg;
	
	//for Voice---------------------------------------
    //✖には触らずAlternateChar_System_Home n_AlternateChar_System_HomeにあるvoiceDB_Noを参照する。
    //AlternateChar_System_Homeオブジェクトを格納する変数
    private GameObject alternateChar_System_Home_Obj_cash;
    //AlternateChar_System_Home_Obj_cashのn_AlternateChar_System_Homeコンポーネントをキャッシュする。
    private n_AlternateChar_System_Home alternateChar_System_Home_cash;
    //Home_Charの音声を格納したDBのキャッシュ
    private n_Voice_Home_DB voice_DB_cash;
	//抽選結果を格納する変数(Alt)
	public int voiceDB_No_cp;
	
	//SE1-------------------------------------------
	//audio
	public AudioSource pSE_AudioSource_cash;
	//ここにいつでもプレステmenu SE格納系統を一つに帰着できるようにしました。
	//これが再生されているのが重複している。
	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	//Lang_Setを元に音声DBの監視実行で音声を設定する
	//<Lang_Set_variation>
	//lang_Set
	//0:ja
	//1:en	
	private int lang_Set_No_copy;

	public n_CompoundSel_Menu()
	{
		itemComposition=new string[2];
		equipComposition=new string[2];
		CancelComposition=new string[2];
		
		//verocity
		verocity_compSel=Vector3.zero;
	}


//-----------------Method-------------------
//---------
//〇処理概要：Language_Setの状態が変化した場合に実行
//---------
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		// Only the index is stored; the new language appears on the next OnGUI pass, which reads
		// lang_Set_No_copy for every label.
		lang_Set_No_copy=lang_Set_No;
	}//Change
	
//---------
//〇処理概要：game開始時に実行
//---------
	public virtual void Init_Lang_Set()
	{
		// Needs an object tagged Player_Manage that carries n_Language_Controll; Start calls this
		// before any OnGUI pass uses the index.
		lang_Set_No_copy=((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
//--------
//〇処理概要：AudioSystemの再生を実行するクラスオブジェクトをキャッシュして返す
//〇処理原因：参照するクラスの階層化が必要なため。
//--------	
	public virtual void Cash_SE_AudioSystem()
	{
		//キャッシュ
		pSE_AudioSource_cash=(AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		// The menu sounds come from a chain: the SE_AudioSystem object's n_SE_AudioSystem exposes
		// pMenu_SE, whose n_pMenu_SE_DB holds the decision and menuCancel clips played through the
		// AudioSource cached just above.
		pMenu_SE_DB_cash=(n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	public virtual void Start()
	{
		//Home_Char
		//Idole_Idol cache
		alternateChar_System_Home_Obj_cash=(GameObject)GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		// Although it is looked up by the AlternateChar_System_EquipShop tag, the object must
		// carry n_AlternateChar_System_Home, whose voiceDB_No OnGUI copies to choose the voice
		// entry.
		alternateChar_System_Home_cash=(n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
		voice_DB_cash=(n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));
		
		//Language_Set
		Init_Lang_Set();
		
		
		
		//HomeMenu_Main
		homeMenu_Main_cash=(n_HomeMenu_Main)this.GetComponent(typeof(n_HomeMenu_Main));
		//for CompItem_1st on spot judge
		compoundItem_1st_cash=(n_Compound_Item_1st)this.GetComponent(typeof(n_Compound_Item_1st));
		// These three lookups are on this same GameObject; the toggle methods and OnGUI
		// dereference them without checks.
		compoundEquip_1st_cash=(n_Compound_Equip_1st)this.GetComponent(typeof(n_Compound_Equip_1st));
		
		//SE song---------------------------------------
		Cash_SE_AudioSystem();
	}//Start

	public virtual void OnOffMenu_CompItem_1st()
	{
		// Toggles on the local copy flag. Going from off to on shows the item composition menu and
		// its title, and closes the selection panel and the shop item title. Going from on to off
		// reverses each of these.
		if(compItem_1st_copy_flg==false)
		{
			compItem_1st_copy_flg=true;
			//---------
			//合成ボタンから、アイテム合成メニューを表示することを可能にしました。
			//---------
			compoundItem_1st_cash.compItem_1st_flg=true;
			compoundItem_1st_cash.compItemTitle_flg=true;

			//
			//Composition側からMenu内Composition_Menuを選択状態にする場合は、以下を実施する
			//
			//--------First Stage--------
			//CompoundSelmunuを閉じる
			compoundSelMenu_copy_flg=false;
			// The local copy and n_HomeMenu_Main's flag are set together, because OnGUI here
			// decides what to draw from the copy alone.
			homeMenu_Main_cash.compoundSelMenu_flg=false;

			//shopItemTitleを非表示にする
			homeMenu_Main_cash.shopItemTitle_flg=false;
		}
		else
		{
			compItem_1st_copy_flg=false;
			//---------
			//合成ボタンから、アイテム合成メニュー非表示を可能にしました。
			//---------
			compoundItem_1st_cash.compItem_1st_flg=false;
			compoundItem_1st_cash.compItemTitle_flg=false;
			
			//--------First Stage--------
			//CompoundSelmunuを開く
			compoundSelMenu_copy_flg=true;
			homeMenu_Main_cash.compoundSelMenu_flg=true;

			//shopItemTitleを表示する
			homeMenu_Main_cash.shopItemTitle_flg=true;
		}
	}//Concle

	public virtual void OnOffMenu_CompEquip_1st()
	{
		// Same toggle as OnOffMenu_CompItem_1st, applied to n_Compound_Equip_1st, whose flags
		// carry the same compItem names.
		if(compEquip_1st_flg==false)
		{
			compEquip_1st_flg=true;
			//---------
			//合成ボタンから、アイテム合成メニューを表示することを可能にしました。
			//---------
			compoundEquip_1st_cash.compItem_1st_flg=true;
			compoundEquip_1st_cash.compItemTitle_flg=true;

			//
			//Composition側からMenu内Composition_Menuを選択状態にする場合は、以下を実施する
			//
			//--------First Stage--------
			//CompoundSelmunuを閉じる
			compoundSelMenu_copy_flg=false;
			homeMenu_Main_cash.compoundSelMenu_flg=false;

			//shopItemTitleを非表示にする
			homeMenu_Main_cash.shopItemTitle_flg=false;
		}
		else
		{
			compEquip_1st_flg=false;
			//---------
			//合成ボタンから、アイテム合成メニュー非表示を可能にしました。
			//---------
			compoundEquip_1st_cash.compItem_1st_flg=false;
			compoundEquip_1st_cash.compItemTitle_flg=false;
			
			//--------First Stage--------
			//CompoundSelmunuを開く
			compoundSelMenu_copy_flg=true;
			homeMenu_Main_cash.compoundSelMenu_flg=true;

			//shopItemTitleを表示する
			homeMenu_Main_cash.shopItemTitle_flg=true;
		}
	}//Concle


	public virtual void OnOffMenu_Cancel()
	{
		// The Cancel button exists only while the panel is open, so a click takes the else path:
		// the panel closes and shop main is shown, with both shop flags set at once. The first
		// path reopens the panel and hides shop main.
		if(compoundSelMenu_copy_flg !=true)
		{
			compoundSelMenu_copy_flg=true;
			//copy_flg==trueを受けて、compoundSelMenu_flg=trueに設定	
			homeMenu_Main_cash.compoundSelMenu_flg=true;
			//アニメーションの実施は必要ないので、
			//すぐに非表示フラグをtrueに設定し、非表示のアニメーションを省いた。
			homeMenu_Main_cash.shopMenuMain_flg2=false;
			//shop_Main非表示
			homeMenu_Main_cash.shopMenuMain_flg=false;				
		}
		else
		{
			compoundSelMenu_copy_flg=false;
			//copy_flg==falseを受けて、compoundSelMenu_flg=falseに設定			
			homeMenu_Main_cash.compoundSelMenu_flg=false;
			//アニメーションの実施は必要ないので、
			//すぐに非表示フラグをfalseに設定し、非表示のアニメーションを省いた。
			homeMenu_Main_cash.shopMenuMain_flg2=true;
			//shop_Main表示
			homeMenu_Main_cash.shopMenuMain_flg=true;				
		}//if
	}//OnOffMenu_CompoundSel Concle

//---------
//〇処理概要：Voice再生
//---------
	public virtual IEnumerator Voice_SE_PleaeSelectCompoundItem()
	{
		//決定音
        pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
        //0.2s待つ
        yield return new WaitForSeconds(0.2f);
        
        //キャラクター音声の再生
        audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_PleaeSelectCompoundItem;
        //１回限りを再生
        audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_PleaeSelectCompoundItem);
	}//CoroutineEnmur	

	public virtual void OnGUI()
	{
		//GUI Skin
		if(guiSkin_Self) GUI.skin=guiSkin_Self;		

		float verocityCorrect_Gr_LevaeStatus_x;
		// The current x is read before either branch, so SmoothDamp resumes from wherever the last
		// pass left the group.
		verocityCorrect_Gr_LevaeStatus_x=compoundSel_Gr_x;
		
		// compSel_RemainingTime is stamped on every open pass, so after closing, the inert copy
		// below is drawn until one second past the last open pass. For example, a last open pass
		// at 5.0 s draws until 6.0 s; after that, nothing is drawn and x stays where the slide
		// stopped.
		if(compoundSelMenu_copy_flg==true)
		{
			//x:37.17,y:111.5,width:375,height:423
			//強度調整
			
			//x:37.7
			//SmoothDamp(現在値,変化Post,ref 参照渡しvelocity,smoothTime:目標地点に到達する時間（＝早く着くと速度は大きくなる）,minSpeed:最大速度,deltaTime:前回のUpdate Functionからの経過時間（デフォルト現在フレーム―前回のUpdateの差を算出したもの;deltaTimeにTime.deltaTime(1フレームにかかる時間指定してあげる（＝処理に支障がでない様に最大速度を制限（処理によってはdeltaTimeを隠した方が良い場合もある）＝Time.deltaTime)
			compoundSel_Gr_x=Mathf.SmoothDamp(verocityCorrect_Gr_LevaeStatus_x,37.17f,ref verocity_compSel.x,0.1f,27*100);
			
			// voiceDB_No is refreshed on every open pass, so the coroutine started by a click
			// indexes voiceHome with the current character's entry.
			voiceDB_No_cp=alternateChar_System_Home_cash.voiceDB_No;
	
			//place Box on middle horizontal of window
			GUI.BeginGroup(new Rect(compoundSel_Gr_x,compoundSel_Gr_y,compoundSel_Gr_width,compoundSel_Gr_height));
			//Dialog Box
			GUI.Box(new Rect(compoundSel_BK_x,compoundSel_BK_y,compoundSel_BK_width,compoundSel_BK_height),string.Empty);
		
			//Composition_Menu
			//子要素
			//buttons visible
			//item_Composition
			if(GUI.Button(new Rect(compSel_Item_x,compSel_Item_y,compSel_Item_width,compSel_Item_height),itemComposition[lang_Set_No_copy],"TeleportConfirm"))
			{
				//Voice_SE_PleaeSelectCompoundItem
				StartCoroutine_Auto(Voice_SE_PleaeSelectCompoundItem());
				
				//item_composition_Menu
				OnOffMenu_CompItem_1st();
			}
			//equip_Composition
			if(GUI.Button(new Rect(compSel_Equip_x,compSel_Equip_y,compSel_Equip_width,compSel_Equip_height),equipComposition[lang_Set_No_copy],"TeleportConfirm"))
			{
				//Voice_SE_PleaeSelectCompoundItem
				StartCoroutine_Auto(Voice_SE_PleaeSelectCompoundItem());
				
				//equip_composition_Menu
				OnOffMenu_CompEquip_1st();
			}	
			//Cancel
			if(GUI.Button(new Rect(compSel_Cancel_x,compSel_Cancel_y,compSel_Cancel_width,compSel_Cancel_height),CancelComposition[lang_Set_No_copy],"TeleportConfirm"))
			{
				//再生
		        pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);
		        
				// Cancel plays only menuCancel, with no voice coroutine, before toggling.
				OnOffMenu_Cancel();
			}		
		
			//Close of Group
			GUI.EndGroup();
			
			//テンポラリーに情報缓存
			compSel_RemainingTime=Time.time;
		}
		else if(!(compSel_RemainingTime+1.0f<=Time.time))
		{
			//アニメーション処理１
			//強度調整
			
			//x:-600
			compoundSel_Gr_x=Mathf.SmoothDamp(verocityCorrect_Gr_LevaeStatus_x,-600,ref verocity_compSel.x,0.1f,27*100);
			
			//place Box on middle horizontal of window
			GUI.BeginGroup(new Rect(compoundSel_Gr_x,compoundSel_Gr_y,compoundSel_Gr_width,compoundSel_Gr_height));
			//Dialog Box
			GUI.Box(new Rect(compoundSel_BK_x,compoundSel_BK_y,compoundSel_BK_width,compoundSel_BK_height),string.Empty);
		
			//Composition_Menu
			//子要素
			//buttons visible
			//item_Composition
			GUI.Button(new Rect(compSel_Item_x,compSel_Item_y,compSel_Item_width,compSel_Item_height),itemComposition[lang_Set_No_copy],"TeleportConfirm");
			//equip_Composition
			GUI.Button(new Rect(compSel_Equip_x,compSel_Equip_y,compSel_Equip_width,compSel_Equip_height),equipComposition[lang_Set_No_copy],"TeleportConfirm");
			//Cancel
			GUI.Button(new Rect(compSel_Cancel_x,compSel_Cancel_y,compSel_Cancel_width,compSel_Cancel_height),CancelComposition[lang_Set_No_copy],"TeleportConfirm");
		
			//Close of Group
			GUI.EndGroup();
		}
	}//OnGUI
	
	
	public virtual void Main(){}	
}//Self Class
