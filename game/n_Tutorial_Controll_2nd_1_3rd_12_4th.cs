/*
 * Shows at most one tutorial page when the scene starts, chosen from progress flags on the
 * Player_Manage object, and offers page-show methods to other components. Start caches the page
 * display component, the tagged page databases and the language index, waits one second, then
 * tests the flags in a fixed order. It clears the flag it acts on and runs the matching Tuto_
 * method, which hands one language entry to PageInfo_Copy. Afterwards it calls DestroyGameObject
 * on the page 2, 4 and 7 database objects whose flags are clear; page 3's database is handled by
 * n_Tutorial_Controll_3rd_2.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class n_Tutorial_Controll_2nd_1_3rd_12_4th : MonoBehaviour {

	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;

	public GameObject page_DispChange_Prefab;
	public n_Page_DispChange page_DispChange_cash;


	public GameObject tutorial_Page_2_DB_Prefab;
	public n_Tutorial_2_DataBase tutorial_2_DataBase_cash;

	public GameObject tutorial_Page_3_DB_Prefab;
	public n_Tutorial_3_DataBase tutorial_3_DataBase_cash;

	public GameObject tutorial_Page_4_DB_Prefab;
	public n_Tutorial_4_DataBase tutorial_4_DataBase_cash;

	public GameObject tutorial_Page_7_DB_Prefab;
	public n_Tutorial_7_DataBase tutorial_7_DataBase_cash;


	/// <summary>
	/// Index into each database's per-language entries. Init_Lang_Set fills it from
	/// n_Language_Controll.lang_Set_No, and Language_Set_No_Change can replace it later; the Tuto_
	/// methods read it at call time.
	/// </summary>
	private int lang_Set_No_copy;

    public void Language_Set_No_Change(int lang_Set_No){
		lang_Set_No_copy = lang_Set_No;
	}

	public void Init_Lang_Set(){
		lang_Set_No_copy =
			((n_Language_Controll)GameObject.FindGameObjectWithTag ("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
		return;
	}


	public void Cash_PageDispChange(){
		page_DispChange_Prefab = GameObject.FindGameObjectWithTag ("Page_DispChange");
		page_DispChange_cash =
			(n_Page_DispChange)page_DispChange_Prefab.GetComponent (typeof(n_Page_DispChange));
	}


	/// <summary>
	/// Each tag is looked up on its own. If no object carries a tag, that page's two fields keep
	/// their previous values (null unless set in the Inspector). The page's Tuto_ method and its
	/// DestroyGameObject call in Start need those fields set.
	/// </summary>
	public void Cash_Page_DB(){
		if(GameObject.FindGameObjectWithTag ("Tutorial_Page_2_DB")){
			tutorial_Page_2_DB_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Page_2_DB");
			tutorial_2_DataBase_cash =
				(n_Tutorial_2_DataBase)tutorial_Page_2_DB_Prefab.GetComponent (typeof(n_Tutorial_2_DataBase));
		}

		if(GameObject.FindGameObjectWithTag ("Tutorial_Page_3_DB")){
			tutorial_Page_3_DB_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Page_3_DB");
			tutorial_3_DataBase_cash =
				(n_Tutorial_3_DataBase)tutorial_Page_3_DB_Prefab.GetComponent (typeof(n_Tutorial_3_DataBase));
		}

		if(GameObject.FindGameObjectWithTag ("Tutorial_Page_4_DB")){
			tutorial_Page_4_DB_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Page_4_DB");
			tutorial_4_DataBase_cash =
				(n_Tutorial_4_DataBase)tutorial_Page_4_DB_Prefab.GetComponent (typeof(n_Tutorial_4_DataBase));
		}

		if(GameObject.FindGameObjectWithTag ("Tutorial_Page_7_DB")){
			tutorial_Page_7_DB_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Page_7_DB");
			tutorial_7_DataBase_cash =
				(n_Tutorial_7_DataBase)tutorial_Page_7_DB_Prefab.GetComponent (typeof(n_Tutorial_7_DataBase));
		}
	}

	IEnumerator Start (){
		bool CST_TRU = true;

		tutorial_Controll_Cnt_cash = (n_Tutorial_Controll_Cnt)GetComponent (typeof(n_Tutorial_Controll_Cnt));

		Cash_PageDispChange();

		Cash_Page_DB();

		Init_Lang_Set();

		// The flags below are read only after this one-second wait, so values written to them
		// during that second are the ones acted on.
		yield return new WaitForSeconds (1);

		GameObject playerManage_cash;
		playerManage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");

		n_Tutorial_PlayerManage tutorial_PlayerManage_cash;
		tutorial_PlayerManage_cash =
			(n_Tutorial_PlayerManage)playerManage_cash.GetComponent (typeof(n_Tutorial_PlayerManage));

		// In this else-if chain the first match wins, so at most one page is shown. Example: 2nd_1
		// false, 2nd_2 false and 3rd_1 true selects Tuto_3rd_1 and clears 3rd_1, and the later
		// branches are not tested. Comparing with CST_TRU is the same as testing the flag itself.
		if (tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg) {
			tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg = false;
			Tuto_2nd_1 ();
		}
		else if (!tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg
			&& !tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg
			&& tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg == CST_TRU) {
			tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg = false;
			Tuto_3rd_1 ();
		}
		else if (!tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg
			&& tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg == CST_TRU) {
			tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg = false;
			Tuto_4th ();
		}
		else if (!tutorial_PlayerManage_cash.tute_5th_firstField_In_flg
			&& tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg == CST_TRU) {
			tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg = false;
			Tuto_7th ();
		}


		// This runs after the selection, so a page shown on this start has already read its
		// database. The first branch sets tuto_2nd_1_gotoHomeArea_flg to false, so the page 2
		// database is destroyed in that case as well.
		if (!tutorial_PlayerManage_cash.tuto_2nd_1_gotoHomeArea_flg) {
			((n_DestroyGameObgect)tutorial_Page_2_DB_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}

		if (!tutorial_PlayerManage_cash.tuto_4th_firstGuild_Exit_flg) {
			((n_DestroyGameObgect)tutorial_Page_4_DB_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}

		if (!tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg) {
			((n_DestroyGameObgect)tutorial_Page_7_DB_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}

	}


	/// <summary>
	/// Each Tuto_ method indexes its database by lang_Set_No_copy, which must be a valid index into
	/// that database's per-language entries.
	/// </summary>
	public void Tuto_2nd_1(){
		page_DispChange_cash.PageInfo_Copy (tutorial_2_DataBase_cash.tutori2_DB [lang_Set_No_copy].goto_HomeArea, 1);
	}

	public void Tuto_3rd_1(){
		page_DispChange_cash.PageInfo_Copy (tutorial_3_DataBase_cash.tutori3_DB [lang_Set_No_copy].goto_Guild, 1);
	}

	/// <summary>
	/// Start never calls this; n_Tutorial_Controll_3rd_2 calls it when the player enters its
	/// trigger.
	/// </summary>
	public void Tuto_3rd_2(){
		page_DispChange_cash.PageInfo_Copy (tutorial_3_DataBase_cash.tutori3_DB [lang_Set_No_copy].wayTo_Guild, 1);
	}

	public void Tuto_4th(){
		page_DispChange_cash.PageInfo_Copy (tutorial_4_DataBase_cash.tutori4_DB [lang_Set_No_copy].firstGuild_Exit, 6);
	}

	public void Tuto_7th(){
		page_DispChange_cash.PageInfo_Copy (tutorial_7_DataBase_cash.tutori7_DB [lang_Set_No_copy].re_Visit_MelviaTown, 2);
	}

	void Main () {
	
	}
	
}
