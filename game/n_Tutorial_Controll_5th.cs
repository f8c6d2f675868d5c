/*
 * Shows the first-field tutorial page once. Start caches the page display component, the
 * Tutorial_Page_5_DB database and the language index, waits one second, then reads
 * tute_5th_firstField_In_flg on the Player_Manage object. If the flag is set, Start clears it and
 * passes the takeItem entry for the current language to PageInfo_Copy. The database object is
 * destroyed whenever the flag ends up clear.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class n_Tutorial_Controll_5th : MonoBehaviour {

	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;

	public GameObject page_DispChange_Prefab;
	public n_Page_DispChange page_DispChange_cash;

	public GameObject tutorial_Page_5_DB_Prefab;
	public n_Tutorial_5_DataBase tutorial_5_DataBase_cash;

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

	public void Cash_Page_DB(){
		if(GameObject.FindGameObjectWithTag ("Tutorial_Page_5_DB")){
			tutorial_Page_5_DB_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Page_5_DB");
			tutorial_5_DataBase_cash =
				(n_Tutorial_5_DataBase)tutorial_Page_5_DB_Prefab.GetComponent (typeof(n_Tutorial_5_DataBase));
		}
	}

	IEnumerator Start (){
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


		// The flag is cleared before the page is shown, so later scene starts skip it.
		if (tutorial_PlayerManage_cash.tute_5th_firstField_In_flg) {
			tutorial_PlayerManage_cash.tute_5th_firstField_In_flg = false;
			Tuto_5th ();
		}

		// Because the flag was just cleared above, this runs on every start, including right after
		// Tuto_5th has read the database. It needs tutorial_Page_5_DB_Prefab to have been found by
		// Cash_Page_DB.
		if (!tutorial_PlayerManage_cash.tute_5th_firstField_In_flg) {
			((n_DestroyGameObgect)tutorial_Page_5_DB_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}

	}


	/// <summary>
	/// lang_Set_No_copy must be a valid index into tutori5_DB.
	/// </summary>
	public void Tuto_5th(){
		page_DispChange_cash.PageInfo_Copy (tutorial_5_DataBase_cash.tutori5_DB [lang_Set_No_copy].takeItem,4);
	}

	void Main () {
	
	}
	
}
