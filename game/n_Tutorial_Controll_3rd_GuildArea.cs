/*
 * Shows the guild tutorial page once, on the first guild visit. Start caches the page display
 * component, the Tutorial_3_DB_GuildArea database and the language index, then waits one second
 * before reading flags on the Player_Manage object. If the page is due, it clears the flag and
 * passes the entry for the current language to PageInfo_Copy. It then destroys the database object
 * once its flag is clear.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class n_Tutorial_Controll_3rd_GuildArea : MonoBehaviour {

	public GameObject page_DispChange_Prefab;
	public n_Page_DispChange page_DispChange_cash;

	public GameObject tutorial_Page_3_DB_GuildArea_Prefab;
	public n_Tutorial_3_DataBase_GuildArea tutorial_3_DataBase_GuildArea_cash;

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
		if(GameObject.FindGameObjectWithTag ("Tutorial_3_DB_GuildArea")){
			tutorial_Page_3_DB_GuildArea_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_3_DB_GuildArea");
			tutorial_3_DataBase_GuildArea_cash =
				(n_Tutorial_3_DataBase_GuildArea)tutorial_Page_3_DB_GuildArea_Prefab.GetComponent (typeof(n_Tutorial_3_DataBase_GuildArea));
		}		
	}

	IEnumerator Start (){
		bool CST_TRU = true;

		Cash_PageDispChange();

		Cash_Page_DB();

		Init_Lang_Set();

		yield return new WaitForSeconds (1);

		GameObject playerManage_cash;
		playerManage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");

		n_Tutorial_PlayerManage tutorial_PlayerManage_cash;
		tutorial_PlayerManage_cash =
			(n_Tutorial_PlayerManage)playerManage_cash.GetComponent (typeof(n_Tutorial_PlayerManage));

		// All three conditions must hold, so the guild page is skipped while either earlier step-3
		// flag is still set; tuto_3rd_3_firstGuild_flg then stays set for a later visit.
		if (!tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg
			&& !tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg
			&& tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg == CST_TRU) {
			tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg = false;
			Tuto_3rd_3 ();
		}	

		// This also runs right after Tuto_3rd_3, whose flag was just cleared. The database has
		// already been read by then.
		if (!tutorial_PlayerManage_cash.tuto_3rd_3_firstGuild_flg) {
			((n_DestroyGameObgect)tutorial_Page_3_DB_GuildArea_Prefab.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
		}
	}

	/// <summary>
	/// lang_Set_No_copy must be a valid index into tutori3_DB_GuildArea.
	/// </summary>
	public void Tuto_3rd_3(){
		page_DispChange_cash.PageInfo_Copy (tutorial_3_DataBase_GuildArea_cash.tutori3_DB_GuildArea [lang_Set_No_copy].guild_Brief, 5);
	}

	void Main () {
	
	}
	
}
