/*
 * Runs the second step of item compounding: a sliding panel that lists up to three materials for
 * the item compItemID, shows how many of each are needed and held, and offers confirm and cancel
 * buttons. Start caches the scene objects and components that OnGUI and the voice coroutines read.
 * While compItem_2nd_flg is true, OnGUI eases the panel up to y 121.22 and checks held counts from
 * the inventory or the warehouse, chosen by comp_WithItem_flg. Confirming subtracts the needed
 * counts from the slots found in that same pass, hands control to n_Compound_Item_3rd and starts
 * the compound effect. Close, cancel and shortage hand control back to n_Compound_Item_1st.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]//SubGUIを使えるように
public class n_Compound_Item_2nd : MonoBehaviour
{
	/// <summary>
	/// Each text array has two entries indexed by lang_Set_No_copy, so the language number must be
	/// 0 or 1 for the labels to resolve.
	/// </summary>
	public string[] material1 = new string[2];
	public string[] material2 = new string[2];
	public string[] material3 = new string[2];
	public string[] neededQuan = new string[2];
	public string[] currentQuan = new string[2];
	public string[] disp_Composition = new string[2];
	public string[] disp_Cancel = new string[2];

	/// <summary>
	/// Both compound step components are read from this same GameObject in Start; the 1st step's
	/// flags are set here when the player backs out.
	/// </summary>
	public n_Compound_Item_1st compound_Item_1st_cash;
	public GameObject player_Manage_cash;
	public n_Inventory inventory_cash;
	public n_Compound_Item_3rd compound_Item_3rd_cash;

	public GameObject homeChar_Mesh_cash;
	public SkinnedMeshRenderer homeChat_SkinnedMeshRenderer;
	public GameObject compoundChar_Mesh_cash;
	public SkinnedMeshRenderer compoundCahr_SkinnedMeshRenderer;
	public GameObject compoundMEffect_Pos_cash;

	/// <summary>
	/// Counting and deduction go through this component when comp_WithItem_flg is false.
	/// </summary>
	public n_Warehouse_Item_Data warehouse_Item_Data_cash; //倉庫の中の道具を識別するため

	/// <summary>
	/// True while the panel is open and animating in; the close, cancel, shortage and confirm
	/// buttons all set it false, which starts the slide-out in OnGUI.
	/// </summary>
	public bool compItem_2nd_flg = false;
	/// <summary>
	/// Index into dataItem.usableItem of the item being made; its material_ID_NeedQuan[0..2] give
	/// the needed count for each material row.
	/// </summary>
	public int compItemID = 0;
	/// <summary>
	/// Item IDs of the three materials; a value of 0 (or below) hides that row and skips its count
	/// check.
	/// </summary>
	public int compMatl0_ID = 0;
	public int compMatl1_ID = 0;
	public int compMatl2_ID = 0;

	/// <summary>
	/// Selects the source for both the held-count check and the deduction on confirm: true uses
	/// inventory_cash, false uses warehouse_Item_Data_cash.
	/// </summary>
	public bool comp_WithItem_flg = false ; //どちらチェックして、使うか　持っていれば　true 倉庫だけで作る　false

	public bool comp_Warehouse_flg = false; //Inventoryから作るか倉庫で作るか

	/// <summary>
	/// Start fills this through the inventory's database object; OnGUI reads icons, names and
	/// needed counts from its usableItem array.
	/// </summary>
	public n_ItemData dataItem; // importedItemsプレファブに入っている、n_Item DataスクリプトのItem Dataスクリプトを使う

	public GameObject compoundMagicEffect_Prefab;


	//////GUI_Material
	public GUISkin cuntomGUISkin;
	/// <summary>
	/// Rect of the whole panel group; all element rects below are offsets inside this group, so
	/// only compMaterial_Gr_y has to move to slide everything.
	/// </summary>
	public float compMaterial_Gr_x;
	public float compMaterial_Gr_y;
	public float compMaterial_Gr_width;
	public float compMaterial_Gr_height;
	/// <summary>
	/// Only the y component is used, as the SmoothDamp velocity; the show and hide branches share
	/// it, so a panel reversed mid-slide keeps its current speed.
	/// </summary>
	public Vector3 verocityCompMaterial_Gr = Vector3.zero;
	/// <summary>
	/// Holds Time.time from the last frame the panel was open; the hidden branch keeps drawing for
	/// one second after that so the slide-out can be seen.
	/// </summary>
	public float compMaterial_Gr_RemainingTime = 0.0f;
	public float compMaterial_BK_x = 0;
	public float compMaterial_BK_y = 0;
	public float compMaterial_BK_width;
	public float compMaterial_BK_height;

	/// <summary>
	/// Shared background texture drawn behind each of the three material rows, whether or not that
	/// row is filled.
	/// </summary>
	public Texture2D compMaterial_BKpaper;
	public float compMatl2nd_Close_x;
	public float compMatl2nd_Close_y;
	public float compMatl2nd_Close_width;
	public float compMatl2nd_Close_height;
	public float compMatl1_BKp_x;
	public float compMatl1_BKp_y;
	public float compMatl1_BKp_width;
	public float compMatl1_BKp_height;
	public float compMatl1_Title_x;
	public float compMatl1_Title_y;
	public float compMatl1_Title_width;
	public float compMatl1_Title_height;
	public float compMatl1_Img_x;
	public float compMatl1_Img_y;
	public float compMatl1_Img_width;
	public float compMatl1_Img_height;
	public float compMatl1_Name_x;
	public float compMatl1_Name_y;
	public float compMatl1_Name_width;
	public float compMatl1_Name_height;
	public float compMatl1_NeedQuan_x;
	public float compMatl1_NeedQuan_y;
	public float compMatl1_NeedQuan_width;
	public float compMatl1_NeedQuan_height;
	public float compMatl1_CurQuan_x;
	public float compMatl1_CurQuan_y;
	public float compMatl1_CurQuan_width;
	public float compMatl1_CurQuan_height;

	public float compMatl2_BKp_x;
	public float compMatl2_BKp_y;
	public float compMatl2_BKp_width;
	public float compMatl2_BKp_height;
	public float compMatl2_Title_x;
	public float compMatl2_Title_y;
	public float compMatl2_Title_width;
	public float compMatl2_Title_height;
	public float compMatl2_Img_x;
	public float compMatl2_Img_y;
	public float compMatl2_Img_width;
	public float compMatl2_Img_height;
	public float compMatl2_Name_x;
	public float compMatl2_Name_y;
	public float compMatl2_Name_width;
	public float compMatl2_Name_height;
	public float compMatl2_NeedQuan_x;
	public float compMatl2_NeedQuan_y;
	public float compMatl2_NeedQuan_width;
	public float compMatl2_NeedQuan_height;
	public float compMatl2_CurQuan_x;
	public float compMatl2_CurQuan_y;
	public float compMatl2_CurQuan_width;
	public float compMatl2_CurQuan_height;

	public float compMatl3_BKp_x;
	public float compMatl3_BKp_y;
	public float compMatl3_BKp_width;
	public float compMatl3_BKp_height;
	public float compMatl3_Title_x;
	public float compMatl3_Title_y;
	public float compMatl3_Title_width;
	public float compMatl3_Title_height;
	public float compMatl3_Img_x;
	public float compMatl3_Img_y;
	public float compMatl3_Img_width;
	public float compMatl3_Img_height;
	public float compMatl3_Name_x;
	public float compMatl3_Name_y;
	public float compMatl3_Name_width;
	public float compMatl3_Name_height;
	public float compMatl3_NeedQuan_x;
	public float compMatl3_NeedQuan_y;
	public float compMatl3_NeedQuan_width;
	public float compMatl3_NeedQuan_height;
	public float compMatl3_CurQuan_x;
	public float compMatl3_CurQuan_y;
	public float compMatl3_CurQuan_width;
	public float compMatl3_CurQuan_height;

	/// <summary>
	/// Layout of the confirm area: a backing box plus the confirm (Y) and cancel (N) buttons.
	/// </summary>
	public float compConfirm_BK_x = 0;
	public float compConfirm_BK_y;
	public float compConfirm_BK_width;
	public float compConfirm_BK_height;
	public float compConfirm_Y_x;
	public float compConfirm_Y_y;
	public float compConfirm_Y_width;
	public float compConfirm_Y_height;
	public float compConfirm_N_x;
	public float compConfirm_N_y;
	public float compConfirm_N_width;
	public float compConfirm_N_height;
	////

	public Camera camera_Sub1;
	/// <summary>
	/// Start sets camera_Sub1 from the HomeMenu_Camera tag and camera_Sub2 from the Compound_Camera
	/// tag; confirming turns the first off and the second on.
	/// </summary>
	public Camera camera_Sub2;

	/// <summary>
	/// Private caches that Start fills from tagged objects; the coroutines and the effect methods
	/// read them.
	/// </summary>
	private GameObject alternateChar_System_Home_Obj_cash;
	private n_AlternateChar_System_Home alternateChar_System_Home_cash;
	private n_Voice_Home_DB voice_DB_cash;
	/// <summary>
	/// Copied from the character system's voiceDB_No before each voice is played;
	/// CompoundEffectScene_ON also reads it to choose the main or the sub character path.
	/// </summary>
	public int voiceDB_No_cp = 0;

	/// <summary>
	/// Start fills the sound effect source and menu sound table through Cash_SE_AudioSystem.
	/// </summary>
	public AudioSource pSE_AudioSource_cash;
	public n_pMenu_SE_DB pMenu_SE_DB_cash;


	/// <summary>
	/// Language index used for every localized string in OnGUI; Init_Lang_Set fills it at start,
	/// and Language_Set_No_Change can overwrite it later.
	/// </summary>
	private int lang_Set_No_copy = 0;

	/// <summary>
	/// Stores the given language number without checking it, so the next OnGUI pass indexes the
	/// two-entry text arrays with it.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	/// <summary>
	/// Reads the current language number from the n_Language_Controll on the Player_Manage tagged
	/// object.
	/// </summary>
	public virtual void Init_Lang_Set()
	{
		n_Language_Controll n_Language_Controll_cash = (n_Language_Controll) 
			GameObject.FindGameObjectWithTag("Player_Manage").
				GetComponent(typeof(n_Language_Controll));
		
		lang_Set_No_copy = n_Language_Controll_cash.lang_Set_No;
	}

	//個々のBGMスクリプトの下にSE_SourceをCash
	public virtual void Cash_SE_AudioSystem()
	{
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").
			GetComponent(typeof(AudioSource));
		n_SE_AudioSystem n_SE_AudioSystem_cash = 
			(n_SE_AudioSystem)pSE_AudioSource_cash.
				GetComponent(typeof(n_SE_AudioSystem));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)n_SE_AudioSystem_cash.pMenu_SE.
			GetComponent(typeof(n_pMenu_SE_DB));
		
	}

	/// <summary>
	/// Puts the panel at y 1300, the same position the hide animation aims for, so it starts out of
	/// view and slides in on the first open.
	/// </summary>
	public virtual void Awake () {
		compMaterial_Gr_y = 1300;
	}

	// Use this for initialization
	public virtual void Start () {

		// Character system on the AlternateChar_System_EquipShop tagged object; it supplies the
		// voice number and swaps character meshes for the effect scene.
		alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
		alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));

		voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));

		// Reaches the item table through the inventory's database object rather than through a tag
		// of its own.
		dataItem = (n_ItemData) ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));

		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		inventory_cash = (n_Inventory) player_Manage_cash.GetComponent(typeof(n_Inventory));

		compound_Item_1st_cash = (n_Compound_Item_1st)GetComponent(typeof(n_Compound_Item_1st));
		compound_Item_3rd_cash = (n_Compound_Item_3rd)GetComponent(typeof(n_Compound_Item_3rd));

		warehouse_Item_Data_cash = (n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data));

		homeChar_Mesh_cash = GameObject.FindGameObjectWithTag("HomeChar_Mesh");
		homeChat_SkinnedMeshRenderer = (SkinnedMeshRenderer)homeChar_Mesh_cash.GetComponent(typeof(SkinnedMeshRenderer));

		compoundChar_Mesh_cash = GameObject.FindGameObjectWithTag("CompoundChar_Mesh");
		compoundCahr_SkinnedMeshRenderer = (SkinnedMeshRenderer)compoundChar_Mesh_cash.GetComponent(typeof(SkinnedMeshRenderer));

		compoundMEffect_Pos_cash = GameObject.FindGameObjectWithTag("CompoundMEffect_Pos");

		camera_Sub1 = (Camera) GameObject.FindGameObjectWithTag("HomeMenu_Camera").GetComponent(typeof(Camera));
		camera_Sub2 = (Camera) GameObject.FindGameObjectWithTag("Compound_Camera").GetComponent(typeof(Camera));

		// Hides the compound character mesh until an effect scene turns it on.
		compoundCahr_SkinnedMeshRenderer.enabled = false;

		// Runs last, after every other cache is filled, and sets the sound and language state
		// OnGUI needs from its first pass.
		Cash_SE_AudioSystem();
		Init_Lang_Set();
	}

	/// <summary>
	/// Plays the decision sound at once, waits 0.2 seconds so the two sounds do not overlap, then
	/// plays the current character's compound voice through this GameObject's own audio source.
	/// </summary>
	public virtual IEnumerator Voice_SE_LetsCompoundItems()
	{
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.decision);
		yield return new WaitForSeconds(0.2f); //決定音を鳴らす：SE_退避

		// The voice number is read again here, after the wait, so a character change during the
		// 0.2 seconds is picked up.
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_LetsCompoundItems;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_LetsCompoundItems); //合成ボイスを鳴らす
	}

	/// <summary>
	/// Same pattern as the compound voice: menu select sound, a 0.2 second pause, then the shortage
	/// voice for the current character.
	/// </summary>
	public virtual IEnumerator Voice_SE_MaterialsAreShrtage()
	{
		pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);	//選択音を鳴らす
		yield return new WaitForSeconds(0.2f); //SE_退避
		
		voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
		audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_MaterialsAreShrtage;
		audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_MaterialsAreShrtage); //材料が不足ボイスを鳴らす
	}

	/// <summary>
	/// Called by Unity's immediate mode GUI, possibly more than once per frame; every button test
	/// and count check here is done again on each call.
	/// </summary>
	public virtual void OnGUI()
	{
		if(cuntomGUISkin) GUI.skin = cuntomGUISkin;

		//////Material//////素材表示

		float first_compMaterial_Gr_y = compMaterial_Gr_y;
		if(compItem_2nd_flg)
		{

			// Eases y toward 121.22 with a smooth time of 0.1 s and a top speed of 9*300 = 2700
			// units per second; from the Awake value of 1300 the panel covers most of the distance
			// within a few tenths of a second.
			compMaterial_Gr_y = Mathf.SmoothDamp(first_compMaterial_Gr_y, 121.22f, ref verocityCompMaterial_Gr.y,0.1f, (float)9*300);

			GUI.BeginGroup(new Rect(compMaterial_Gr_x, compMaterial_Gr_y, 
			                        compMaterial_Gr_width, compMaterial_Gr_height));
			GUI.Box(new Rect(compMaterial_BK_x, compMaterial_BK_y, compMaterial_BK_width, compMaterial_BK_height) ,string.Empty);

			// The close button does the same as cancel: it plays the cancel sound, returns to the
			// 1st step and calls InitSelectItem there again.
			if(GUI.Button(new Rect(compMatl2nd_Close_x, compMatl2nd_Close_y, compMatl2nd_Close_width, compMatl2nd_Close_height),"X","CloseButton_Style")){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel); //キャンセル音

				compItem_2nd_flg = false;
				compound_Item_1st_cash.compItem_1st_flg = true;
				compound_Item_1st_cash.InitSelectItem();	//材料の枚数を合わせるため
				compound_Item_1st_cash.confirmMaterial_flg = false;
				}

			// These flags and slot indices are reset on every call, so the confirm button is shown
			// only if every check passed in this same call, and the deduction uses the slot
			// indices found just above it.
			bool confirmMaterial1_flg = false, confirmMaterial2_flg = false, confirmMaterial3_flg = false;
			int Search_SameItem_No1 = 0, Search_SameItem_No2 = 0, Search_SameItem_No3 = 0;

			GUI.DrawTexture(new Rect(compMatl1_BKp_x, compMatl1_BKp_y, compMatl1_BKp_width, compMatl1_BKp_height), compMaterial_BKpaper);

			// Row for the first material; skipped when compMatl0_ID is 0, which leaves
			// confirmMaterial1_flg false.
			if(compMatl0_ID > 0)
			{
			GUI.Label(new Rect(compMatl1_Title_x, compMatl1_Title_y, compMatl1_Title_width, compMatl1_Title_height),material1[lang_Set_No_copy],"CompItem_Descript");
			GUI.DrawTexture(new Rect(compMatl1_Img_x, compMatl1_Img_y, compMatl1_Img_width, compMatl1_Img_height), dataItem.usableItem[compMatl0_ID].icon);
			GUI.Label(new Rect(compMatl1_Name_x, compMatl1_Name_y, compMatl1_Name_width, compMatl1_Name_height), dataItem.usableItem[compMatl0_ID].itemName[lang_Set_No_copy],"CompItem_Name");
			GUI.Label(new Rect(compMatl1_NeedQuan_x, compMatl1_NeedQuan_y, compMatl1_NeedQuan_width, compMatl1_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[0].ToString(),"CompItem_Descript");

				// Finds the slot holding compMatl0_ID in the chosen store and then the count in
				// that slot; the slot number is kept for the deduction on confirm.
				int SameItem_Quantity = 0;
				if(comp_WithItem_flg)
				{
					Search_SameItem_No1 = inventory_cash.Search_SameItem(compMatl0_ID);
					SameItem_Quantity = inventory_cash.Search_SameItem_Quantity(Search_SameItem_No1);
			    }
				else
				{
					Search_SameItem_No1 = warehouse_Item_Data_cash.Search_SameItem(compMatl0_ID);
					SameItem_Quantity = warehouse_Item_Data_cash.Search_SameItem_Quantity(Search_SameItem_No1);
				}
				// The outer if has no braces: the first else belongs to the inner need check and
				// the last else to the count check. Example: need 3 and held 5 shows the Enough
				// style and sets the flag; need 3 and held 2 shows Shortage; held 0 or less goes
				// to the final else.
				if(SameItem_Quantity > 0)
				if(dataItem.usableItem[compItemID].material_ID_NeedQuan[0] <= SameItem_Quantity)
				          {
						//所持数以下：OK
						GUI.Label(new Rect(compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Enough");
						confirmMaterial1_flg = true;
					}else{
						//所持数以上：NG
						GUI.Label(new Rect(compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
				         }else{
					// Any count of 0 or less is shown as 0 in the shortage style.
					SameItem_Quantity = 0;	//表示ハックは見た目上、分かりにくいため直球
					GUI.Label(new Rect(compMatl1_CurQuan_x, compMatl1_CurQuan_y, compMatl1_CurQuan_width, compMatl1_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
				}

			}
			GUI.DrawTexture(new Rect(compMatl2_BKp_x, compMatl2_BKp_y, compMatl2_BKp_width, compMatl2_BKp_height), compMaterial_BKpaper);

			// Second material row; same rules as the first, using material_ID_NeedQuan[1] and
			// Search_SameItem_No2.
			if(compMatl1_ID > 0)
			{
				GUI.Label(new Rect(compMatl2_Title_x, compMatl2_Title_y, compMatl2_Title_width, compMatl2_Title_height),material2[lang_Set_No_copy],"CompItem_Descript");
				GUI.DrawTexture(new Rect(compMatl2_Img_x, compMatl2_Img_y, compMatl2_Img_width, compMatl2_Img_height), dataItem.usableItem[compMatl1_ID].icon);
				GUI.Label(new Rect(compMatl2_Name_x, compMatl2_Name_y, compMatl2_Name_width, compMatl2_Name_height), dataItem.usableItem[compMatl1_ID].itemName[lang_Set_No_copy],"CompItem_Name");
				GUI.Label(new Rect(compMatl2_NeedQuan_x, compMatl2_NeedQuan_y, compMatl2_NeedQuan_width, compMatl2_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[1].ToString(),"CompItem_Descript");

				int SameItem_Quantity = 0;
				if(comp_WithItem_flg)
				{
					Search_SameItem_No2 = inventory_cash.Search_SameItem(compMatl1_ID);
					SameItem_Quantity = inventory_cash.Search_SameItem_Quantity(Search_SameItem_No2);
				}
				else
				{
					Search_SameItem_No2 = warehouse_Item_Data_cash.Search_SameItem(compMatl1_ID);
					SameItem_Quantity = warehouse_Item_Data_cash.Search_SameItem_Quantity(Search_SameItem_No2);
				}
				// Same brace layout as the first row: the inner else marks too few held, and the
				// outer else marks nothing held.
				if(SameItem_Quantity > 0)
					if(dataItem.usableItem[compItemID].material_ID_NeedQuan[1] <= SameItem_Quantity)
					{
						//所持数以下：OK
						GUI.Label(new Rect(compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Enough");
						confirmMaterial2_flg = true;
					}else{
						//所持数以上：NG
						GUI.Label(new Rect(compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
					}else{
					SameItem_Quantity = 0;	//表示ハックは見た目上、分かりにくいため直球
					GUI.Label(new Rect(compMatl2_CurQuan_x, compMatl2_CurQuan_y, compMatl2_CurQuan_width, compMatl2_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
				}
			}

			GUI.DrawTexture(new Rect(compMatl3_BKp_x, compMatl3_BKp_y, compMatl3_BKp_width, compMatl3_BKp_height), compMaterial_BKpaper);
			// Third material row, checked against material_ID_NeedQuan[2]; a recipe with
			// compMatl2_ID of 0 shows only the background paper here.
			if(compMatl2_ID > 0)
			{
				GUI.Label(new Rect(compMatl3_Title_x, compMatl3_Title_y, compMatl3_Title_width, compMatl3_Title_height),material3[lang_Set_No_copy],"CompItem_Descript");
				GUI.DrawTexture(new Rect(compMatl3_Img_x, compMatl3_Img_y, compMatl3_Img_width, compMatl3_Img_height), dataItem.usableItem[compMatl2_ID].icon);
				GUI.Label(new Rect(compMatl3_Name_x, compMatl3_Name_y, compMatl3_Name_width, compMatl3_Name_height), dataItem.usableItem[compMatl2_ID].itemName[lang_Set_No_copy],"CompItem_Name");
				GUI.Label(new Rect(compMatl3_NeedQuan_x, compMatl3_NeedQuan_y, compMatl3_NeedQuan_width, compMatl3_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[2].ToString(),"CompItem_Descript");

				int SameItem_Quantity = 0;
				if(comp_WithItem_flg)
				{
					Search_SameItem_No3 = inventory_cash.Search_SameItem(compMatl2_ID);
					SameItem_Quantity = inventory_cash.Search_SameItem_Quantity(Search_SameItem_No3);
				}
				else
				{
					Search_SameItem_No3 = warehouse_Item_Data_cash.Search_SameItem(compMatl2_ID);
					SameItem_Quantity = warehouse_Item_Data_cash.Search_SameItem_Quantity(Search_SameItem_No3);
				}
				// Same brace layout as the rows above; only the Enough case sets
				// confirmMaterial3_flg.
				if(SameItem_Quantity > 0)
					if(dataItem.usableItem[compItemID].material_ID_NeedQuan[2] <= SameItem_Quantity)
				{
					//所持数以下：OK
					GUI.Label(new Rect(compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Enough");
					confirmMaterial3_flg = true;
				}else{
					//所持数以上：NG
					GUI.Label(new Rect(compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
				}else{
					SameItem_Quantity = 0;	//表示ハックは見た目上、分かりにくいため直球
					GUI.Label(new Rect(compMatl3_CurQuan_x, compMatl3_CurQuan_y, compMatl3_CurQuan_width, compMatl3_CurQuan_height), currentQuan[lang_Set_No_copy] +　SameItem_Quantity.ToString(),"CompItem_Descript_Shortage");
				}
			}
		

			GUI.Box(new Rect(compConfirm_BK_x, compConfirm_BK_y, compConfirm_BK_width, compConfirm_BK_height), string.Empty);
			bool confirmAll_flg = false;
			// All three flags are required only when a third material exists; otherwise the first
			// two are enough. A recipe whose second row is empty can never reach confirmAll_flg,
			// because confirmMaterial2_flg stays false.
			if(compMatl2_ID > 0)
			{
				if(confirmMaterial1_flg)
					if(confirmMaterial2_flg)
					if(confirmMaterial3_flg) confirmAll_flg = true;
			}
			else
			{
				if(confirmMaterial1_flg)
					if(confirmMaterial2_flg) confirmAll_flg = true;
			}

			// The same button rect shows either the localized confirm button or the shortage
			// button, depending on the checks in this call.
			if(confirmAll_flg)
			{
					if(GUI.Button(new Rect(compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height),disp_Composition[lang_Set_No_copy],"comfirmMaterial")){
						voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
						// The coroutine rereads voiceDB_No itself after its 0.2 second wait; the
						// copy made just above is what CompoundEffectScene_ON uses.
						StartCoroutine(Voice_SE_LetsCompoundItems());

						// Clearing the flag starts this panel's slide-out while the 3rd step's
						// panel moves in.
						compItem_2nd_flg = false; //3rdの画像が動くので

						// Switches to the compound camera; the 3rd step and the effect scene are
						// then seen through camera_Sub2.
						camera_Sub1.enabled = false;
						camera_Sub2.enabled = true; //Component MagicEffectのカメラ切り替え


						// Hides the 1st step's title and turns off the KGFMapSystem component and
						// its map camera during the effect.
						compound_Item_1st_cash.compItemTitle_flg = false;
						((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = false;
						((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled = false;
						compound_Item_3rd_cash.compItem_3rd_flg = true;

						// Runs before the materials are taken, so the character swap and effect
						// spawn happen even while the counts are still being updated.
						CompoundEffectScene_ON();


							// Subtracts the needed count from the slot found during this call.
							// Example: 5 held, 3 needed, leaves 2; 3 held, 3 needed, leaves 0, and
							// the slot is emptied below.
							if(comp_WithItem_flg) inventory_cash.itemQuantity[Search_SameItem_No1] = inventory_cash.itemQuantity[Search_SameItem_No1] - 
								dataItem.usableItem[compItemID].material_ID_NeedQuan[0];
							else warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No1] = warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No1] - 
								dataItem.usableItem[compItemID].material_ID_NeedQuan[0];
				
								//数が0になると、スロットを空にする
								if(comp_WithItem_flg)
								{
									// A slot that reaches 0 or less is reset to item ID 0 with
									// quantity 0, so it reads as empty and never holds a negative
									// count.
									if(inventory_cash.itemQuantity[Search_SameItem_No1] <= 0){
										inventory_cash.itemSlot[Search_SameItem_No1] = 0;
										inventory_cash.itemQuantity[Search_SameItem_No1] = 0;
									}
								}else{
									if(warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No1] <= 0){
										warehouse_Item_Data_cash.wh_itemSlot[Search_SameItem_No1] = 0;
										warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No1] = 0;
									}
								}
							

							// Second material, taken from the slot stored in Search_SameItem_No2
							// by the same rules.
							if(comp_WithItem_flg) inventory_cash.itemQuantity[Search_SameItem_No2] = inventory_cash.itemQuantity[Search_SameItem_No2] - 
								dataItem.usableItem[compItemID].material_ID_NeedQuan[1];
			
							else warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No2] = warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No2] - 
								dataItem.usableItem[compItemID].material_ID_NeedQuan[1];

								//数が0になると、スロットを空にする
								if(comp_WithItem_flg)
								{
									if(inventory_cash.itemQuantity[Search_SameItem_No2] <= 0){
										inventory_cash.itemSlot[Search_SameItem_No2] = 0;
										inventory_cash.itemQuantity[Search_SameItem_No2] = 0;
									}
								}else{
									if(warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No2] <= 0){
										warehouse_Item_Data_cash.wh_itemSlot[Search_SameItem_No2] = 0;
										warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No2] = 0;
									}
								}

							// The third material is taken only when the recipe has one, matching
							// the condition used for confirmAll_flg.
							if(compMatl2_ID > 0)
							{
								if(comp_WithItem_flg) inventory_cash.itemQuantity[Search_SameItem_No3] = inventory_cash.itemQuantity[Search_SameItem_No3] - 
									dataItem.usableItem[compItemID].material_ID_NeedQuan[2];
		
								else warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No3] = warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No3] - 
									dataItem.usableItem[compItemID].material_ID_NeedQuan[2];

								//数が0になると、スロットを空にする
								if(comp_WithItem_flg)
								{
									if(inventory_cash.itemQuantity[Search_SameItem_No3] <= 0){
										inventory_cash.itemSlot[Search_SameItem_No3] = 0;
										inventory_cash.itemQuantity[Search_SameItem_No3] = 0;
									}
								}else{
									if(warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No3] <= 0){
										warehouse_Item_Data_cash.wh_itemSlot[Search_SameItem_No3] = 0;
										warehouse_Item_Data_cash.wh_itemQuantity[Search_SameItem_No3] = 0;
									}
								}
							}
					}
			}
			else
			{
				// Shown instead of confirm when any required check failed; pressing it plays the
				// shortage voice and returns to the 1st step.
				if(GUI.Button(new Rect(compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height),"材料が不足","comfirmMaterial")){
					voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
					StartCoroutine(Voice_SE_MaterialsAreShrtage());

					compItem_2nd_flg = false;
					compound_Item_1st_cash.compItem_1st_flg = true;
					compound_Item_1st_cash.InitSelectItem();	//材料の枚数を合わせるため
					compound_Item_1st_cash.confirmMaterial_flg = false;
				}
			}

			// Cancel is drawn every call whatever the check results, and returns to the 1st step
			// with the cancel sound.
			if(GUI.Button(new Rect(compConfirm_N_x, compConfirm_N_y, compConfirm_N_width, compConfirm_N_height),disp_Cancel[lang_Set_No_copy],"comfirmMaterial")){
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel); //キャンセル音

				compItem_2nd_flg = false;
				compound_Item_1st_cash.compItem_1st_flg = true;
				compound_Item_1st_cash.InitSelectItem();	//材料の枚数を合わせるため
				compound_Item_1st_cash.confirmMaterial_flg = false;
			}

			GUI.EndGroup();

			// Stamped every call while open, so the one second slide-out window is measured from
			// the last call in which the panel was open.
			compMaterial_Gr_RemainingTime = Time.time;
		}else{
			// For up to one second after closing, the panel is drawn again while it slides back to
			// y 1300; after that nothing is drawn until the flag is set again.
			if(compMaterial_Gr_RemainingTime + 1.0f > Time.time){


			// Same smoothing as the slide-in, but toward 1300, reusing the shared velocity so the
			// motion turns around smoothly.
			compMaterial_Gr_y = Mathf.SmoothDamp(first_compMaterial_Gr_y, 1300, ref verocityCompMaterial_Gr.y,0.1f, (float)9*300);

			GUI.BeginGroup(new Rect(compMaterial_Gr_x, compMaterial_Gr_y, 
			                        compMaterial_Gr_width, compMaterial_Gr_height));
			GUI.Box(new Rect(compMaterial_BK_x, compMaterial_BK_y, compMaterial_BK_width, compMaterial_BK_height) ,string.Empty);

			// Buttons in this branch are drawn for looks only; their return values are ignored, so
			// presses during the slide-out do nothing.
			GUI.Button(new Rect(compMatl2nd_Close_x, compMatl2nd_Close_y, compMatl2nd_Close_width, compMatl2nd_Close_height),"X","CloseButton_Style");

			GUI.DrawTexture(new Rect(compMatl1_BKp_x, compMatl1_BKp_y, compMatl1_BKp_width, compMatl1_BKp_height), compMaterial_BKpaper);
			// Rows here show title, icon, name and needed count only; held counts are not looked
			// up while the panel slides away.
			if(compMatl0_ID > 0)
			{
				GUI.Label(new Rect(compMatl1_Title_x, compMatl1_Title_y, compMatl1_Title_width, compMatl1_Title_height),material1[lang_Set_No_copy],"CompItem_Descript");
				GUI.DrawTexture(new Rect(compMatl1_Img_x, compMatl1_Img_y, compMatl1_Img_width, compMatl1_Img_height), dataItem.usableItem[compMatl0_ID].icon);
				GUI.Label(new Rect(compMatl1_Name_x, compMatl1_Name_y, compMatl1_Name_width, compMatl1_Name_height), dataItem.usableItem[compMatl0_ID].itemName[lang_Set_No_copy],"CompItem_Name");
				GUI.Label(new Rect(compMatl1_NeedQuan_x, compMatl1_NeedQuan_y, compMatl1_NeedQuan_width, compMatl1_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[0].ToString(),"CompItem_Descript");				
			}

			GUI.DrawTexture(new Rect(compMatl2_BKp_x, compMatl2_BKp_y, compMatl2_BKp_width, compMatl2_BKp_height), compMaterial_BKpaper);
			if(compMatl1_ID > 0)
			{
				GUI.Label(new Rect(compMatl2_Title_x, compMatl2_Title_y, compMatl2_Title_width, compMatl2_Title_height),material2[lang_Set_No_copy],"CompItem_Descript");
				GUI.DrawTexture(new Rect(compMatl2_Img_x, compMatl2_Img_y, compMatl2_Img_width, compMatl2_Img_height), dataItem.usableItem[compMatl1_ID].icon);
				GUI.Label(new Rect(compMatl2_Name_x, compMatl2_Name_y, compMatl2_Name_width, compMatl2_Name_height), dataItem.usableItem[compMatl1_ID].itemName[lang_Set_No_copy],"CompItem_Name");
				GUI.Label(new Rect(compMatl2_NeedQuan_x, compMatl2_NeedQuan_y, compMatl2_NeedQuan_width, compMatl2_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[1].ToString(),"CompItem_Descript");	
			}

			GUI.DrawTexture(new Rect(compMatl3_BKp_x, compMatl3_BKp_y, compMatl3_BKp_width, compMatl3_BKp_height), compMaterial_BKpaper);
			if(compMatl2_ID > 0)
			{
				GUI.Label(new Rect(compMatl3_Title_x, compMatl3_Title_y, compMatl3_Title_width, compMatl3_Title_height),material3[lang_Set_No_copy],"CompItem_Descript");
				GUI.DrawTexture(new Rect(compMatl3_Img_x, compMatl3_Img_y, compMatl3_Img_width, compMatl3_Img_height), dataItem.usableItem[compMatl2_ID].icon);
				GUI.Label(new Rect(compMatl3_Name_x, compMatl3_Name_y, compMatl3_Name_width, compMatl3_Name_height), dataItem.usableItem[compMatl2_ID].itemName[lang_Set_No_copy],"CompItem_Name");
				GUI.Label(new Rect(compMatl3_NeedQuan_x, compMatl3_NeedQuan_y, compMatl3_NeedQuan_width, compMatl3_NeedQuan_height), neededQuan[lang_Set_No_copy] +　dataItem.usableItem[compItemID].material_ID_NeedQuan[2].ToString(),"CompItem_Descript");
			}

			GUI.Box(new Rect(compConfirm_BK_x, compConfirm_BK_y, compConfirm_BK_width, compConfirm_BK_height), string.Empty);

			// Always shows the localized confirm label, even if the shortage button was shown when
			// the panel was open.
			GUI.Button(new Rect(compConfirm_Y_x, compConfirm_Y_y, compConfirm_Y_width, compConfirm_Y_height),disp_Composition[lang_Set_No_copy],"comfirmMaterial");
			GUI.Button(new Rect(compConfirm_N_x, compConfirm_N_y, compConfirm_N_width, compConfirm_N_height),disp_Cancel[lang_Set_No_copy],"comfirmMaterial");

			GUI.EndGroup();
			}
		}
		//////Material

	}//function OnGUI

	/// <summary>
	/// Voice number 0 sends the main character straight into its compound state; any other number
	/// first hides the main mesh, then turns on the sub character. The magic effect prefab is then
	/// spawned at the CompoundMEffect_Pos object's position and rotation.
	/// </summary>
	public virtual void CompoundEffectScene_ON()
	{
		//HomeChar退避
		
		if(voiceDB_No_cp == 0) alternateChar_System_Home_cash.Main_Compound_ON();
		else 
		{
			alternateChar_System_Home_cash.Main_Mesh_OFF();
			alternateChar_System_Home_cash.Sub_Compound_ON();
		}
		Instantiate(compoundMagicEffect_Prefab, compoundMEffect_Pos_cash.transform.position, compoundMEffect_Pos_cash.transform.rotation);
	}

	/// <summary>
	/// Asks the character system to restore the main or sub character, then finds the object tagged
	/// CompoundEffect and removes it through its n_DestroyGameObgect component, so an object with
	/// that tag and component must exist when this is called.
	/// </summary>
	public virtual void CompoundEffectScene_OFF()
	{
		//HomeChar戻す
		
		alternateChar_System_Home_cash.Judge_Main_Sub_AftCharChange();
		GameObject.FindGameObjectWithTag("CompoundEffect").GetComponent<n_DestroyGameObgect>().DestroyGameObject();
	}
}
