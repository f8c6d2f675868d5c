/*
 * Shows at most one home-area tutorial page when the scene starts. Start caches the page display
 * component, the Tutorial_2_DB_HomeArea database and the language index, waits one second, then
 * checks progress flags on the Player_Manage object. The chosen flag is cleared before its page is
 * passed to PageInfo_Copy. The database object is destroyed once tuto_8th_Aft7th_HomeArea_flg is
 * clear.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class n_Tutorial_Controll_2nd_2 : MonoBehaviour {

	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;

	public GameObject page_DispChange_Prefab;
	public n_Page_DispChange page_DispChange_cash;

	public GameObject tutorial_Page_2_DB_HomeArea_Prefab;
	public n_Tutorial_2_DataBase_HomeArea tutorial_2_DataBase_HomeArea_cash;

	private int lang_Set_No_copy;

	public void Cash_PageDispChange(){
		page_DispChange_Prefab = GameObject.FindGameObjectWithTag ("Page_DispChange");
		page_DispChange_cash =
			(n_Page_DispChange)page_DispChange_Prefab.GetComponent (typeof(n_Page_DispChange));
	}

	/// <summary>
	/// If no object has the tag, both fields keep their previous values. Tuto_2nd_2, Tuto_8th and
	/// the destroy step in Start all need them set.
	/// </summary>
	public void Cash_Page_DB(){
		if(GameObject.FindGameObjectWithTag ("Tutorial_2_DB_HomeArea")){
			tutorial_Page_2_DB_HomeArea_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_2_DB_HomeArea");
			tutorial_2_DataBase_HomeArea_cash =
				(n_Tutorial_2_DataBase_HomeArea)tutorial_Page_2_DB_HomeArea_Prefab.GetComponent (typeof(n_Tutorial_2_DataBase_HomeArea));
		}	
	}

    public void Language_Set_No_Change(int lang_Set_No){
		lang_Set_No_copy = lang_Set_No;
	}

	public void Init_Lang_Set(){
		lang_Set_No_copy =
			((n_Language_Controll)GameObject.FindGameObjectWithTag ("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
		return;
	}

	IEnumerator Start (){
		bool CST_TRU=true;
		tutorial_Controll_Cnt_cash = (n_Tutorial_Controll_Cnt)GetComponent (typeof(n_Tutorial_Controll_Cnt));

		Cash_PageDispChange();
		Cash_Page_DB();

		Init_Lang_Set();

		yield return new WaitForSeconds (1);

		GameObject playerManage_cash;
		playerManage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");

		n_Tutorial_PlayerManage tutorial_PlayerManage_cash;
		tutorial_PlayerManage_cash =
			(n_Tutorial_PlayerManage)playerManage_cash.GetComponent (typeof(n_Tutorial_PlayerManage));


		// The first match wins. Example: 2nd_2 false, 7th false and 8th true selects Tuto_8th and
		// clears 8th. When 2nd_2 is true, Tuto_8th is not considered on this start even if 8th is
		// set.
		if (tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg) {
			tutorial_PlayerManage_cash.tuto_2nd_2_firstHomeArea_In_flg = false;
			Tuto_2nd_2 ();
		}
		else if(!tutorial_PlayerManage_cash.tuto_7th_ReVisit_MelviaTown_flg
			&& tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg == CST_TRU){
			tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg = false;
			Tuto_8th ();
		}

		// Only the 8th flag decides this. After Tuto_2nd_2 runs, the database stays in place while
		// tuto_8th_Aft7th_HomeArea_flg is still set.
		if (!tutorial_PlayerManage_cash.tuto_8th_Aft7th_HomeArea_flg) {
			((n_DestroyGameObgect)tutorial_Page_2_DB_HomeArea_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}
			
	}

	public void Tuto_2nd_2(){
		page_DispChange_cash.PageInfo_Copy (tutorial_2_DataBase_HomeArea_cash.tutori2_DB_HomeArea [lang_Set_No_copy].homeMneu_Brief, 5);
	}

	public void Tuto_8th(){
		page_DispChange_cash.PageInfo_Copy (tutorial_2_DataBase_HomeArea_cash.tutori2_DB_HomeArea [lang_Set_No_copy].homeMenu_2ndExplain, 3);
	}

	void Main () {

	}
		
}
