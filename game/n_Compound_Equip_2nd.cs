/*
 * Shows the second step of equipment compounding: a panel that lists up to three materials with
 * the needed and held count of each, and lets the player start the compound, back out, or hear
 * that materials are short. While compItem_2nd_flg is true, OnGUI slides the panel in and handles
 * its clicks. Once the flag turns false, a copy that ignores clicks slides back out for one
 * second. Start caches components found by tag, and OnGUI and the effect methods use them. A
 * compound hands control to n_Compound_Equip_3rd, switches cameras, spawns an effect and deducts
 * the materials; closing or cancelling returns to n_Compound_Equip_1st.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Compound_Equip_2nd : MonoBehaviour {

	/// <summary>
	/// Each of these string arrays holds one text per language and is indexed by lang_Set_No_copy,
	/// so with two entries that number must be 0 or 1.
	/// </summary>
	public	string[]	material1	= new string[2];
	public	string[]	material2	= new string[2];
	public	string[]	material3	= new string[2];
	public	string[]	neededQuan	= new string[2];
	public	string[]	currentQuan	= new string[2];
	public	string[]	disp_Composition	= new string[2];
	public	string[]	disp_Cancel		= new string[2];
	
	/// <summary>
	/// Player_Manage holds the inventory, equipment inventory and warehouse components that Start
	/// reads from it.
	/// </summary>
	public	GameObject		player_Manage_cash;
	public	n_Inventory		inventory_cash;

	public	GameObject					homeChar_Mesh_cash;
	public	SkinnedMeshRenderer			homeChat_SkinnedMeshRenderer;
	
	public	GameObject					compoundChar_Mesh_cash;
	public	SkinnedMeshRenderer			compoundCahr_SkinnedMeshRenderer;
	
	public	GameObject					compoundMEffect_Pos_cash;
	
	public	n_Compound_Equip_1st		compound_Equip_1st_cash;
	public	n_Inventory_Equip			inventory_Equip_cash;
	public	n_Compound_Equip_3rd		compound_Equip_3rd;
	public	n_Warehouse_Item_Data		warehouse_Item_Data_cash;
	
	/// <summary>
	/// While true the panel is drawn at its open position and accepts clicks. The close, cancel,
	/// compose and shortage buttons each set it back to false.
	/// </summary>
	public	bool		compItem_2nd_flg	=false;
	
	/// <summary>
	/// compItemID indexes dataItem.equipment, whose material_ID_NeedQuan[0..2] gives the count
	/// needed of each material. The three compMatl IDs index dataItem.usableItem, and an ID of 0 or
	/// less leaves that material row empty.
	/// </summary>
	public	int			compItemID;
	public	int			compMatl0_ID;
	public	int			compMatl1_ID;
	public	int			compMatl2_ID;

	/// <summary>
	/// True takes materials from the player's inventory, false from the warehouse data. The same
	/// choice is used both when counting held materials and when deducting them.
	/// </summary>
	public	bool		comp_WithItem_flg	=true;
	public	bool		comp_Warehouse_flg	=false;
	
	public	n_ItemData	dataItem;
	
	public	GameObject	compoundMagicEffect_Prefab;
	
	public	GUISkin		cuntomGUISkin;
	
	/// <summary>
	/// These rects are in screen space; every other layout rect below is relative to this group,
	/// because it is drawn between BeginGroup and EndGroup.
	/// </summary>
	public	float		compMaterial_Gr_x;
	public	float		compMaterial_Gr_y;
	public	float		compMaterial_Gr_width;
	public	float		compMaterial_Gr_height;
	/// <summary>
	/// Only the y component is used, as the SmoothDamp velocity. Opening and closing share it, so
	/// the speed carries over when the panel reverses direction.
	/// </summary>
	public	Vector3		verocityCompMaterial_Gr		= Vector3.zero;
	/// <summary>
	/// Holds the Time.time of the last frame the panel was open; the closing slide lasts until one
	/// second after it.
	/// </summary>
	public	float		compMaterial_Gr_RemainingTime;
	
	public	float		compMaterial_BK_x;
	public	float		compMaterial_BK_y;
	public	float		compMaterial_BK_width;
	public	float		compMaterial_BK_height;
	
	public	Texture2D	compMaterial_BKpaper;
	
	public	float		compMatl2nd_Close_x;
	public	float		compMatl2nd_Close_y;
	public	float		compMatl2nd_Close_width;
	public	float		compMatl2nd_Close_height;
	
	public	float		compMatl1_BKp_x;
	public	float		compMatl1_BKp_y;
	public	float		compMatl1_BKp_width;
	public	float		compMatl1_BKp_height;
	
	public	float		compMatl1_Title_x;
	public	float		compMatl1_Title_y;
	public	float		compMatl1_Title_width;
	public	float		compMatl1_Title_height;
	
	public	float		compMatl1_Img_x;
	public	float		compMatl1_Img_y;
	public	float		compMatl1_Img_width;
	public	float		compMatl1_Img_height;
	
	public	float		compMatl1_Name_x;
	public	float		compMatl1_Name_y;
	public	float		compMatl1_Name_width;
	public	float		compMatl1_Name_height;
	
	public	float		compMatl1_NeedQuan_x;
	public	float		compMatl1_NeedQuan_y;
	public	float		compMatl1_NeedQuan_width;
	public	float		compMatl1_NeedQuan_height;
	
	public	float		compMatl1_CurQuan_x;
	public	float		compMatl1_CurQuan_y;
	public	float		compMatl1_CurQuan_width;
	public	float		compMatl1_CurQuan_height;
	
	public	float		compMatl2_BKp_x;
	public	float		compMatl2_BKp_y;
	public	float		compMatl2_BKp_width;
	public	float		compMatl2_BKp_height;
	
	public	float		compMatl2_Title_x;
	public	float		compMatl2_Title_y;
	public	float		compMatl2_Title_width;
	public	float		compMatl2_Title_height;
	
	public	float		compMatl2_Img_x;
	public	float		compMatl2_Img_y;
	public	float		compMatl2_Img_width;
	public	float		compMatl2_Img_height;
	
	public	float		compMatl2_Name_x;
	public	float		compMatl2_Name_y;
	public	float		compMatl2_Name_width;
	public	float		compMatl2_Name_height;
	
	public	float		compMatl2_NeedQuan_x;
	public	float		compMatl2_NeedQuan_y;
	public	float		compMatl2_NeedQuan_width;
	public	float		compMatl2_NeedQuan_height;
	
	public	float		compMatl2_CurQuan_x;
	public	float		compMatl2_CurQuan_y;
	public	float		compMatl2_CurQuan_width;
	public	float		compMatl2_CurQuan_height;
	
	public	float		compMatl3_BKp_x;
	public	float		compMatl3_BKp_y;
	public	float		compMatl3_BKp_width;
	public	float		compMatl3_BKp_height;
	
	public	float		compMatl3_Title_x;
	public	float		compMatl3_Title_y;
	public	float		compMatl3_Title_width;
	public	float		compMatl3_Title_height;
	
	public	float		compMatl3_Img_x;
	public	float		compMatl3_Img_y;
	public	float		compMatl3_Img_width;
	public	float		compMatl3_Img_height;
	
	public	float		compMatl3_Name_x;
	public	float		compMatl3_Name_y;
	public	float		compMatl3_Name_width;
	public	float		compMatl3_Name_height;

	public	float		compMatl3_NeedQuan_x;
	public	float		compMatl3_NeedQuan_y;
	public	float		compMatl3_NeedQuan_width;
	public	float		compMatl3_NeedQuan_height;

	public	float		compMatl3_CurQuan_x;
	public	float		compMatl3_CurQuan_y;
	public	float		compMatl3_CurQuan_width;
	public	float		compMatl3_CurQuan_height;
	
	public	float		compConfirm_BK_x;
	public	float		compConfirm_BK_y;
	public	float		compConfirm_BK_width;
	public	float		compConfirm_BK_height;
	
	public	float		compConfirm_Y_x;
	public	float		compConfirm_Y_y;
	public	float		compConfirm_Y_width;
	public	float		compConfirm_Y_height;
	
	public	float		compConfirm_N_x;
	public	float		compConfirm_N_y;
	public	float		compConfirm_N_width;
	public	float		compConfirm_N_height;
	
	/// <summary>
	/// Compose turns camera_Sub1 off and camera_Sub2 on.
	/// </summary>
	public	Camera		camera_Sub1;
	public	Camera		camera_Sub2;
	
	GameObject							alternateChar_System_Home_Obj_cash;
	n_AlternateChar_System_Home			alternateChar_System_Home_cash;
	
	n_Voice_Home_DB		voice_DB_cash;
	/// <summary>
	/// Copied from the character system's voiceDB_No before each voice plays; it picks the
	/// voiceHome entry and decides which character mesh CompoundEffectScene_ON shows.
	/// </summary>
	public	int			voiceDB_No_cp;
	
	public	AudioSource				pSE_AudioSource_cash;
	public	n_pMenu_SE_DB			pMenu_SE_DB_cash;
	
	int			lang_Set_No_copy;
	/// <summary>
	/// Lets a language controller push a new language number; labels pick it up on the next OnGUI
	/// call.
	/// </summary>
	public	virtual void Language_Set_No_Change ( int lang_Set_No )
	{
		lang_Set_No_copy	= lang_Set_No;
	}
	
	public	virtual void Init_Lang_Set ()
	{
		// Reads the current language number from the n_Language_Controll on the Player_Manage
		// object, once at Start.
		lang_Set_No_copy	= ( ( n_Language_Controll ) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Language_Controll) ) ).lang_Set_No;
	}
	
	
	public	virtual void Cash_SE_AudioSystem ()
	{
		// Takes the AudioSource on the SE_AudioSystem object, then goes through its
		// n_SE_AudioSystem to the pMenu_SE object to get the menu sound table (decision and
		// menuCancel clips).
		pSE_AudioSource_cash	= ( AudioSource ) GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent( typeof(AudioSource) );
		pMenu_SE_DB_cash		= ( n_pMenu_SE_DB ) ( ( n_SE_AudioSystem ) pSE_AudioSource_cash.GetComponent( typeof(n_SE_AudioSystem) ) ).pMenu_SE.GetComponent( typeof( n_pMenu_SE_DB ) );
	}
	
	public	virtual void Awake () {
		// Starts the panel at y 1300, the same value the closing slide heads to, so it begins at
		// its closed position and slides in from there.
		compMaterial_Gr_y			= 1300;
	}
	
	public	virtual void Start () {

		// Each tag lookup below must find an object, or the GetComponent call chained to it throws
		// and the rest of Start never runs.
		alternateChar_System_Home_Obj_cash	= GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash		= ( n_AlternateChar_System_Home ) alternateChar_System_Home_Obj_cash.GetComponent( typeof( n_AlternateChar_System_Home	 ) );
		
		voice_DB_cash				= (n_Voice_Home_DB) GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent( typeof(n_Voice_Home_DB) );
		// The item database is reached through the n_Inventory's database object; its equipment
		// and usableItem tables supply the needed counts, icons and names.
		dataItem					= ( n_ItemData ) ( ( n_Inventory ) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent( typeof(n_Inventory) ) ).database.GetComponent(typeof(n_ItemData));
		
		player_Manage_cash			= GameObject.FindGameObjectWithTag("Player_Manage");
		inventory_cash				= ( n_Inventory ) player_Manage_cash.GetComponent(typeof( n_Inventory ));
		
		// The first and third compound stages are components on this same GameObject.
		compound_Equip_1st_cash		= ( n_Compound_Equip_1st ) this.GetComponent( typeof( n_Compound_Equip_1st ) );
		inventory_Equip_cash		= ( n_Inventory_Equip ) player_Manage_cash.GetComponent( typeof( n_Inventory_Equip ) );
		compound_Equip_3rd			= ( n_Compound_Equip_3rd ) this.GetComponent( typeof( n_Compound_Equip_3rd ) );
		warehouse_Item_Data_cash	= ( n_Warehouse_Item_Data ) player_Manage_cash.GetComponent( typeof( n_Warehouse_Item_Data ) );
		
		homeChar_Mesh_cash			= GameObject.FindGameObjectWithTag("HomeChar_Mesh");
		homeChat_SkinnedMeshRenderer	= ( SkinnedMeshRenderer ) homeChar_Mesh_cash.GetComponent( typeof( SkinnedMeshRenderer ) );
		
		compoundChar_Mesh_cash		= GameObject.FindGameObjectWithTag("CompoundChar_Mesh");
		compoundCahr_SkinnedMeshRenderer	= ( SkinnedMeshRenderer ) compoundChar_Mesh_cash.GetComponent( typeof( SkinnedMeshRenderer ) );
		
		compoundMEffect_Pos_cash	= GameObject.FindGameObjectWithTag("CompoundMEffect_Pos");
		
		camera_Sub1					= ( Camera ) GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent( typeof( Camera ) );
		camera_Sub2					= ( Camera ) GameObject.FindGameObjectWithTag("Compound_Camera").GetComponent( typeof( Camera ) );
		
		// The compound character mesh stays hidden until CompoundEffectScene_ON shows it.
		compoundCahr_SkinnedMeshRenderer.enabled	= false;
		
		// The sound table and language number must be set here before OnGUI first reads
		// pMenu_SE_DB_cash and lang_Set_No_copy.
		Cash_SE_AudioSystem ();
		
		Init_Lang_Set();
	}
	
	public	virtual IEnumerator Voice_SE_LetsCompoundItems ()
	{
		// Plays the decision sound, waits 0.3 s, then plays the voice of the current character.
		// Reading voiceDB_No after the wait uses the character as it is at that moment.
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
		yield return new WaitForSeconds( 0.3f );
		voiceDB_No_cp	= alternateChar_System_Home_cash.voiceDB_No;
		// Sets the clip field and also plays the same clip as a one-shot on this object's
		// AudioSource.
		this.audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_LetsCompoundItems; this.audio.PlayOneShot( voice_DB_cash.voiceHome[voiceDB_No_cp].vo_LetsCompoundItems );
	}
	
	public	virtual IEnumerator Voice_SE_MaterialsAreShrtage ()
	{
		// Same order as the compound voice: decision sound, 0.3 s pause, then the character's
		// materials-short line.
		pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.decision );
		yield return new WaitForSeconds( 0.3f );
		voiceDB_No_cp	= alternateChar_System_Home_cash.voiceDB_No;
		this.audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_MaterialsAreShrtage; this.audio.PlayOneShot( voice_DB_cash.voiceHome[voiceDB_No_cp].vo_MaterialsAreShrtage );
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event, so every call redoes the
	/// stock lookups. That is also why the material slot indexes are locals: they are filled
	/// earlier in the same call in which the compose button reports its click, and the deduction
	/// reads them there.
	/// </summary>
	public	virtual void OnGUI ()
	{
		if(cuntomGUISkin) GUI.skin = cuntomGUISkin;
		
		float gr_y_cash;
		
		// Each flag turns true only when its material row exists and the held count meets the
		// needed count; the compose check below reads them.
		bool		temporaryMatFlg_1	=false;
		bool		temporaryMatFlg_2	=false;
		bool		temporaryMatFlg_3	=false;
		
		int			material_1_ID	= default(int);
		int			hasQuantity_1;
		int			material_2_ID	= default(int);
		int			hasQuantity_2;
		int			material_3_ID	= default(int);
		int			hasQuantity_3;
		
		// Holds the current y as the start value for SmoothDamp, which writes its result back to
		// compMaterial_Gr_y.
		gr_y_cash	= compMaterial_Gr_y;
		
		if( compItem_2nd_flg ){
			// Moves toward y 121.22 with a smoothing time of 0.1 s and a speed cap of 2700 pixels
			// per second. From 1300 the cap limits the first step to 2700 × deltaTime, e.g. 45
			// pixels at 60 fps.
			compMaterial_Gr_y	= Mathf.SmoothDamp( gr_y_cash, 121.22f, ref verocityCompMaterial_Gr.y, 0.1f, 2700 );

			GUI.BeginGroup ( new Rect( compMaterial_Gr_x, compMaterial_Gr_y, compMaterial_Gr_width, compMaterial_Gr_height) );
				GUI.Box ( new Rect( compMaterial_BK_x, compMaterial_BK_y, compMaterial_BK_width, compMaterial_BK_height ), "" );

				//======================================>
				//閉じるボタン
				if( GUI.Button ( new Rect( compMatl2nd_Close_x, compMatl2nd_Close_y, compMatl2nd_Close_width, compMatl2nd_Close_height ), "X", "CloseButton_Style" ) ){
					// Plays the cancel sound and hands control back to the first stage with its
					// selection reset and confirmMaterial_flg cleared. The cancel button below
					// does the same.
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
					compItem_2nd_flg				= false;
					compound_Equip_1st_cash.compItem_1st_flg	= true;
					compound_Equip_1st_cash.InitSelectItem();
					compound_Equip_1st_cash.confirmMaterial_flg	= false;
				}
				//<======================================

				//======================================>
				GUI.DrawTexture ( new Rect( compMatl1_BKp_x, compMatl1_BKp_y, compMatl1_BKp_width, compMatl1_BKp_height ), compMaterial_BKpaper );

				// A material row is filled only when its ID is above 0; the background paper is
				// drawn in every case.
				if( compMatl0_ID > 0 ){
					//調合欄の1番目の名前を表示（必要}
					GUI.Label ( new Rect( compMatl1_Title_x, compMatl1_Title_y, compMatl1_Title_width, compMatl1_Title_height ), material1[lang_Set_No_copy], "CompItem_Descript" );

					//調合欄の1番目の画像を表示（アイテム）
					GUI.DrawTexture ( new Rect( compMatl1_Img_x, compMatl1_Img_y, compMatl1_Img_width, compMatl1_Img_height ), dataItem.usableItem[compMatl0_ID].icon );

					//調合欄の1番目の名前を表示（アイテム）
					GUI.Label ( new Rect( compMatl1_Name_x, compMatl1_Name_y, compMatl1_Name_width, compMatl1_Name_height ), dataItem.usableItem[compMatl0_ID].itemName[lang_Set_No_copy], "CompItem_Name" );

					//必要数量を表示
					GUI.Label ( new Rect( compMatl1_NeedQuan_x, compMatl1_NeedQuan_y, compMatl1_NeedQuan_width, compMatl1_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[0] ).ToString(), "CompItem_Descript" );

					// Resets the row's values so that this row's lookup is the only source of the
					// slot index and the count.
					material_1_ID	= default(int);
					hasQuantity_1		= default(int);
					
					// Search_SameItem turns the item ID into a slot index, and
					// Search_SameItem_Quantity reads that slot's count. The slot index is kept for
					// the deduction after a compose.
					if(comp_WithItem_flg){
						material_1_ID	= inventory_cash.Search_SameItem( compMatl0_ID );
						hasQuantity_1	= inventory_cash.Search_SameItem_Quantity( material_1_ID );
					}else{
						material_1_ID	= warehouse_Item_Data_cash.Search_SameItem( compMatl0_ID );
						hasQuantity_1	= warehouse_Item_Data_cash.Search_SameItem_Quantity( material_1_ID );
					}
					
					// Three outcomes: held at least the needed count shows the Enough style and
					// sets the flag; held some but too few shows the Shortage style; held none
					// shows 0 in the Shortage style. For example, need 3 and hold 5 is Enough;
					// need 3 and hold 2 is Shortage.
					if( hasQuantity_1 > 0 ){
						if( dataItem.equipment[compItemID].material_ID_NeedQuan[0] <= hasQuantity_1 ){
							GUI.Label ( new Rect( compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_1, "CompItem_Descript_Enough" );
							temporaryMatFlg_1	=true;
						}else{
					    	GUI.Label ( new Rect( compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_1, "CompItem_Descript_Shortage" );
						}
					}else{
						// Shows a count of 0 in this case, whatever the lookup returned.
						hasQuantity_1	= 0;
				    	GUI.Label ( new Rect( compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_1, "CompItem_Descript_Shortage" );
					}
				}
				//<======================================

				//======================================>
				GUI.DrawTexture ( new Rect( compMatl2_BKp_x, compMatl2_BKp_y, compMatl2_BKp_width, compMatl2_BKp_height ), compMaterial_BKpaper );

				// The second row uses the same lookup and styles, with material_ID_NeedQuan[1].
				if( compMatl1_ID > 0 ){

					GUI.Label ( new Rect( compMatl2_Title_x, compMatl2_Title_y, compMatl2_Title_width, compMatl2_Title_height ), material2[lang_Set_No_copy], "CompItem_Descript" );

					//調合欄の2番目の画像を表示（アイテム）
					GUI.DrawTexture ( new Rect( compMatl2_Img_x, compMatl2_Img_y, compMatl2_Img_width, compMatl2_Img_height ), dataItem.usableItem[compMatl1_ID].icon );

					//調合欄の2番目の名前を表示（アイテム）
					GUI.Label ( new Rect( compMatl2_Name_x, compMatl2_Name_y, compMatl2_Name_width, compMatl2_Name_height ), dataItem.usableItem[compMatl1_ID].itemName[lang_Set_No_copy], "CompItem_Name" );

					//必要数量を表示
					GUI.Label ( new Rect( compMatl2_NeedQuan_x, compMatl2_NeedQuan_y, compMatl2_NeedQuan_width, compMatl2_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[1] ).ToString(), "CompItem_Descript" );

					// Cleared here so that the second row's slot and count come only from this
					// row's lookup.
					material_2_ID		= default(int);
					hasQuantity_2		= default(int);
					
					if(comp_WithItem_flg){
						material_2_ID	= inventory_cash.Search_SameItem( compMatl1_ID );
						hasQuantity_2	= inventory_cash.Search_SameItem_Quantity( material_2_ID );
					}else{
						material_2_ID	= warehouse_Item_Data_cash.Search_SameItem( compMatl1_ID );
						hasQuantity_2	= warehouse_Item_Data_cash.Search_SameItem_Quantity( material_2_ID );
					}
					
					// Same checks as the first row; temporaryMatFlg_2 turns true only when the
					// held count covers the need.
					if( hasQuantity_2 > 0 ){
						if( dataItem.equipment[compItemID].material_ID_NeedQuan[1] <= hasQuantity_2 ){
							GUI.Label ( new Rect( compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_2, "CompItem_Descript_Enough" );
							temporaryMatFlg_2	=true;
						}else{
					    	GUI.Label ( new Rect( compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_2, "CompItem_Descript_Shortage" );
						}
					}else{
						hasQuantity_2	= 0;
				    	GUI.Label ( new Rect( compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_2, "CompItem_Descript_Shortage" );
					}
				}
				//<======================================

				//======================================>
				GUI.DrawTexture ( new Rect( compMatl3_BKp_x, compMatl3_BKp_y, compMatl3_BKp_width, compMatl3_BKp_height ), compMaterial_BKpaper );

				// The third row is optional; when compMatl2_ID is 0 or less, only the paper
				// background shows.
				if( compMatl2_ID > 0 ){
					//調合欄の3番目を表示（必要}
					GUI.Label ( new Rect( compMatl3_Title_x, compMatl3_Title_y, compMatl3_Title_width, compMatl3_Title_height ), material3[lang_Set_No_copy], "CompItem_Descript" );

					//調合欄の3番目の画像を表示（アイテム）
					GUI.DrawTexture ( new Rect( compMatl3_Img_x, compMatl3_Img_y, compMatl3_Img_width, compMatl3_Img_height ), dataItem.usableItem[compMatl2_ID].icon );

					//調合欄の3番目の名前を表示（アイテム）
					GUI.Label ( new Rect( compMatl3_Name_x, compMatl3_Name_y, compMatl3_Name_width, compMatl3_Name_height ), dataItem.usableItem[compMatl2_ID].itemName[lang_Set_No_copy], "CompItem_Name" );

					//必要数量を表示
					GUI.Label ( new Rect( compMatl3_NeedQuan_x, compMatl3_NeedQuan_y, compMatl3_NeedQuan_width, compMatl3_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[2] ).ToString(), "CompItem_Descript" );

					// Cleared here so that the third row's slot and count come only from this
					// row's lookup.
					material_3_ID		= default(int);
					hasQuantity_3		= default(int);
					
					if(comp_WithItem_flg){
						material_3_ID	= inventory_cash.Search_SameItem( compMatl2_ID );
						hasQuantity_3	= inventory_cash.Search_SameItem_Quantity( material_3_ID );
					}else{
						material_3_ID	= warehouse_Item_Data_cash.Search_SameItem( compMatl2_ID );
						hasQuantity_3	= warehouse_Item_Data_cash.Search_SameItem_Quantity( material_3_ID );
					}
					// The else-if test is the exact opposite of the first test, so a positive
					// count always gets one of the two styles.
					if( hasQuantity_3 > 0 ){
						if( dataItem.equipment[compItemID].material_ID_NeedQuan[2] <= hasQuantity_3 ){
							GUI.Label ( new Rect( compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_3, "CompItem_Descript_Enough" );
							temporaryMatFlg_3	=true;
						}else if( dataItem.equipment[compItemID].material_ID_NeedQuan[2] > hasQuantity_3 ){
					    	GUI.Label ( new Rect( compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_3, "CompItem_Descript_Shortage" );
						}
					}else{
						// Shows a count of 0 in this case, whatever the lookup returned.
						hasQuantity_3	= 0;
				    	GUI.Label ( new Rect( compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height ), currentQuan[lang_Set_No_copy] + hasQuantity_3, "CompItem_Descript_Shortage" );
					}
				}
				//<======================================

				//調合確認ボックス
				GUI.Box ( new Rect( compConfirm_BK_x, compConfirm_BK_y, compConfirm_BK_width, compConfirm_BK_height ), "" );
				
				// Compose is allowed when every material the recipe uses is sufficient. With a
				// third material, all three flags must be true; without one, the first two must
				// be. A missing second row leaves flag 2 false, which shows the shortage button.
				bool	composeStart_Judge	= false;
				
				if ( compMatl2_ID > 0 ){
					if ( temporaryMatFlg_1 ){
						if ( temporaryMatFlg_2 ){
							if ( temporaryMatFlg_3 ){
								composeStart_Judge	=true;
							}
						}
					}
				}else{
					if( temporaryMatFlg_1 ){
						if ( temporaryMatFlg_2 ){
							composeStart_Judge	=true;
						}
					}
				}

				//調合ボタン
				if ( composeStart_Judge ){
					// Only when all materials are sufficient does the button show the localized
					// compose text; otherwise the same rect shows a fixed shortage label.
					if( GUI.Button( new Rect( compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height ), disp_Composition[lang_Set_No_copy], "comfirmMaterial" ) ){
							
						//キャラのボイス「調合始めるか〜」
						voiceDB_No_cp	= alternateChar_System_Home_cash.voiceDB_No;
						// voiceDB_No_cp is refreshed just above so that CompoundEffectScene_ON,
						// later in this block, chooses the mesh for the current character.
						StartCoroutine( Voice_SE_LetsCompoundItems() );

						// Closes this panel, switches from the home menu camera to the compound
						// camera, hides the first stage's title and turns off the map system and
						// its camera before the third stage takes over.
						compItem_2nd_flg	=false;
							
						camera_Sub1.enabled	= false;
						camera_Sub2.enabled	= true;
							
						compound_Equip_1st_cash.compItemTitle_flg	=false;
							
						( ( KGFMapSystem ) GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent( typeof(KGFMapSystem) ) ).enabled		= false;
						( ( Camera ) GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent( typeof(Camera) ) ).enabled				= false;
							
						compound_Equip_3rd.compItem_3rd_flg = true;
								
						// Spawns the effect and shows a character before the materials are
						// deducted below, all in the same click.
						CompoundEffectScene_ON ();

						// Subtracts the needed count from the slot found during drawing. If
						// nothing is left the slot is emptied: for example, hold 3 and need 3
						// leaves 0, so itemSlot and itemQuantity both become 0; hold 5 and need 3
						// leaves 2 and keeps the slot.
						if( comp_WithItem_flg ){
							inventory_cash.itemQuantity[material_1_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[0];
							if( inventory_cash.itemQuantity[material_1_ID] <= 0 ){
								inventory_cash.itemSlot[material_1_ID]		=0;
								inventory_cash.itemQuantity[material_1_ID]	=0;
							}
						}else{
							warehouse_Item_Data_cash.wh_itemQuantity[material_1_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[0];
							if( warehouse_Item_Data_cash.wh_itemQuantity[material_1_ID] <= 0 ){
								warehouse_Item_Data_cash.wh_itemSlot[material_1_ID]		=0;
								warehouse_Item_Data_cash.wh_itemQuantity[material_1_ID]	=0;
							}
						}				
						
						// Second material, deducted the same way from the store chosen by
						// comp_WithItem_flg.
						if( comp_WithItem_flg ){
							inventory_cash.itemQuantity[material_2_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[1];
							if( inventory_cash.itemQuantity[material_2_ID] <= 0 ){
								inventory_cash.itemSlot[material_2_ID]		=0;
								inventory_cash.itemQuantity[material_2_ID]	=0;
							}
						}else{
							warehouse_Item_Data_cash.wh_itemQuantity[material_2_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[1];
							if( warehouse_Item_Data_cash.wh_itemQuantity[material_2_ID] <= 0 ){
								warehouse_Item_Data_cash.wh_itemSlot[material_2_ID]		=0;
								warehouse_Item_Data_cash.wh_itemQuantity[material_2_ID]	=0;
							}
						}

						// The third material is deducted only when the recipe has one, matching
						// the check that allowed the compose.
						if( compMatl2_ID > 0 ){
							if( comp_WithItem_flg ){
								inventory_cash.itemQuantity[material_3_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[2];
								if( inventory_cash.itemQuantity[material_3_ID] <= 0 ){
									inventory_cash.itemSlot[material_3_ID]		=0;
									inventory_cash.itemQuantity[material_3_ID]	=0;
								}
							}else{
								warehouse_Item_Data_cash.wh_itemQuantity[material_3_ID]	-= dataItem.equipment[compItemID].material_ID_NeedQuan[2];
								if( warehouse_Item_Data_cash.wh_itemQuantity[material_3_ID] <= 0 ){
									warehouse_Item_Data_cash.wh_itemSlot[material_3_ID]		=0;
									warehouse_Item_Data_cash.wh_itemQuantity[material_3_ID]	=0;
								}
							}
						}
					}
				}else{
					//調合ボタン
					if( GUI.Button( new Rect( compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height ), "材料が不足", "comfirmMaterial" ) ){
						
						//キャラのボイス「申し訳ないけど材料が足りないの」
						voiceDB_No_cp	= alternateChar_System_Home_cash.voiceDB_No;
						// Plays the materials-short voice and returns to the first stage in the
						// same way as cancel, except that no cancel sound plays.
						StartCoroutine( Voice_SE_MaterialsAreShrtage() );
						
						compItem_2nd_flg	=false;
						compound_Equip_1st_cash.compItem_1st_flg	=true;
						compound_Equip_1st_cash.InitSelectItem();
						
						compound_Equip_1st_cash.confirmMaterial_flg	= false;
					}
				}
				
				//調合確認で「キャンセル」
				if( GUI.Button( new Rect( compConfirm_N_x, compConfirm_N_y, compConfirm_N_width, compConfirm_N_height ), disp_Cancel[lang_Set_No_copy], "comfirmMaterial" ) ){
					// Cancel does the same as the close button: cancel sound, then back to the
					// first stage with its selection reset.
					pSE_AudioSource_cash.PlayOneShot( pMenu_SE_DB_cash.menuCancel );
					compItem_2nd_flg				= false;
					compound_Equip_1st_cash.compItem_1st_flg	= true;
					compound_Equip_1st_cash.InitSelectItem();
					compound_Equip_1st_cash.confirmMaterial_flg	= false;
				}
			GUI.EndGroup();
			
			// Refreshed every open frame, so the closing branch below runs for one second after
			// the last frame the panel was open.
			compMaterial_Gr_RemainingTime			= Time.time;
		}else if( compMaterial_Gr_RemainingTime + 1.0f > Time.time ){
			// Closing slide back toward y 1300 with the same damping settings. Everything is
			// redrawn without stock lookups, and the button results are ignored, so clicks during
			// the slide do nothing.
			compMaterial_Gr_y	= Mathf.SmoothDamp( gr_y_cash, 1300, ref verocityCompMaterial_Gr.y, 0.1f, 2700 );

			GUI.BeginGroup ( new Rect( compMaterial_Gr_x, compMaterial_Gr_y, compMaterial_Gr_width, compMaterial_Gr_height) );
				GUI.Box ( new Rect( compMaterial_BK_x, compMaterial_BK_y, compMaterial_BK_width, compMaterial_BK_height ), "" );

				GUI.Button ( new Rect( compMatl2nd_Close_x, compMatl2nd_Close_y, compMatl2nd_Close_width, compMatl2nd_Close_height ), "X", "CloseButton_Style" );

				GUI.DrawTexture ( new Rect( compMatl1_BKp_x, compMatl1_BKp_y, compMatl1_BKp_width, compMatl1_BKp_height ), compMaterial_BKpaper );

				if( compMatl0_ID > 0 ){
					GUI.Label ( new Rect( compMatl1_Title_x, compMatl1_Title_y, compMatl1_Title_width, compMatl1_Title_height ), material1[lang_Set_No_copy], "CompItem_Descript" );
					GUI.DrawTexture ( new Rect( compMatl1_Img_x, compMatl1_Img_y, compMatl1_Img_width, compMatl1_Img_height ), dataItem.usableItem[compMatl0_ID].icon );
					GUI.Label ( new Rect( compMatl1_Name_x, compMatl1_Name_y, compMatl1_Name_width, compMatl1_Name_height ), dataItem.usableItem[compMatl0_ID].itemName[lang_Set_No_copy], "CompItem_Name" );
					GUI.Label ( new Rect( compMatl1_NeedQuan_x, compMatl1_NeedQuan_y, compMatl1_NeedQuan_width, compMatl1_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[0] ).ToString(), "CompItem_Descript" );
				}

				GUI.DrawTexture ( new Rect( compMatl2_BKp_x, compMatl2_BKp_y, compMatl2_BKp_width, compMatl2_BKp_height ), compMaterial_BKpaper );

				if( compMatl1_ID > 0 ){
					GUI.Label ( new Rect( compMatl2_Title_x, compMatl2_Title_y, compMatl2_Title_width, compMatl2_Title_height ), material2[lang_Set_No_copy], "CompItem_Descript" );
					GUI.DrawTexture ( new Rect( compMatl2_Img_x, compMatl2_Img_y, compMatl2_Img_width, compMatl2_Img_height ), dataItem.usableItem[compMatl1_ID].icon );
					GUI.Label ( new Rect( compMatl2_Name_x, compMatl2_Name_y, compMatl2_Name_width, compMatl2_Name_height ), dataItem.usableItem[compMatl1_ID].itemName[lang_Set_No_copy], "CompItem_Name" );
					GUI.Label ( new Rect( compMatl2_NeedQuan_x, compMatl2_NeedQuan_y, compMatl2_NeedQuan_width, compMatl2_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[1] ).ToString(), "CompItem_Descript" );
				}

				GUI.DrawTexture ( new Rect( compMatl3_BKp_x, compMatl3_BKp_y, compMatl3_BKp_width, compMatl3_BKp_height ), compMaterial_BKpaper );

				if( compMatl2_ID > 0 ){
					GUI.Label ( new Rect( compMatl3_Title_x, compMatl3_Title_y, compMatl3_Title_width, compMatl3_Title_height ), material3[lang_Set_No_copy], "CompItem_Descript" );
					GUI.DrawTexture ( new Rect( compMatl3_Img_x, compMatl3_Img_y, compMatl3_Img_width, compMatl3_Img_height ), dataItem.usableItem[compMatl2_ID].icon );
					GUI.Label ( new Rect( compMatl3_Name_x, compMatl3_Name_y, compMatl3_Name_width, compMatl3_Name_height ), dataItem.usableItem[compMatl2_ID].itemName[lang_Set_No_copy], "CompItem_Name" );
					GUI.Label ( new Rect( compMatl3_NeedQuan_x, compMatl3_NeedQuan_y, compMatl3_NeedQuan_width, compMatl3_NeedQuan_height ), neededQuan[lang_Set_No_copy] + ( dataItem.equipment[compItemID].material_ID_NeedQuan[2] ).ToString(), "CompItem_Descript" );
				}

				GUI.Box ( new Rect( compConfirm_BK_x, compConfirm_BK_y, compConfirm_BK_width, compConfirm_BK_height ), "" );
				// The compose button always shows the localized compose text here, even if
				// materials were short when the panel closed.
				GUI.Button( new Rect( compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height ), disp_Composition[lang_Set_No_copy], "comfirmMaterial" );
				GUI.Button( new Rect( compConfirm_N_x, compConfirm_N_y, compConfirm_N_width, compConfirm_N_height ), disp_Cancel[lang_Set_No_copy], "comfirmMaterial" );
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// When voiceDB_No_cp is 0 the compound scene's own character mesh is shown; for any other
	/// value it stays hidden and the character system's Sub_Compound_ON is called. The magic effect
	/// is then spawned at the position and rotation of the CompoundMEffect_Pos object.
	/// </summary>
	public	virtual void CompoundEffectScene_ON () {
		if( voiceDB_No_cp == 0 ) compoundCahr_SkinnedMeshRenderer.enabled = true;
		else{
			compoundCahr_SkinnedMeshRenderer.enabled = false;
			alternateChar_System_Home_cash.Sub_Compound_ON();
		}
		Instantiate( compoundMagicEffect_Prefab, compoundMEffect_Pos_cash.transform.position, compoundMEffect_Pos_cash.transform.rotation );
	}
	
	/// <summary>
	/// Undoes CompoundEffectScene_ON. It hides the compound mesh, lets the character system decide
	/// which character to show, then removes the spawned effect, which must be the object tagged
	/// CompoundEffect and carry n_DestroyGameObgect.
	/// </summary>
	public	virtual void CompoundEffectScene_OFF () {
		compoundCahr_SkinnedMeshRenderer.enabled	= false;
		alternateChar_System_Home_cash.Judge_Main_Sub_AftCharChange();
		( ( n_DestroyGameObgect ) GameObject.FindGameObjectWithTag("CompoundEffect").GetComponent( typeof ( n_DestroyGameObgect ) ) ).DestroyGameObject();
	}
}
