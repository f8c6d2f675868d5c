/*
 * A trigger volume that starts the first tutorial overlay when the player leaves it. Start finds
 * the page display and the tutorial-1 database by tag and reads the current language number;
 * Language_Set_No_Change can replace that number later. On the first exit by a Player-tagged
 * collider, it passes that language's battle-mode pages, with a count of two, to PageInfo_Copy.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Tutorial_1st_TouchWall : MonoBehaviour
{
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	public virtual void Start()
	{
		page_DispChange_Prefab_cash = GameObject.FindGameObjectWithTag("Page_DispChange");
		page_DispChange_cash = (n_Page_DispChange)page_DispChange_Prefab_cash.GetComponent(typeof(n_Page_DispChange));
		tutorial_Page_1_DB_Prefab = GameObject.FindGameObjectWithTag("Tutorial_Page_1_DB");
		tutorial_1_DataBase_cash = (n_Tutorial_1_DataBase)tutorial_Page_1_DB_Prefab.GetComponent(typeof(n_Tutorial_1_DataBase));
		Init_Lang_Set();
	}

	public virtual void Destroy_Obj()
	{
		UnityEngine.Object.Destroy(gameObject, 5f);
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// exit_1st stops further exits from reopening the overlay during the five seconds before
		// the object is destroyed.
		if (other.gameObject.tag == "Player" && !exit_1st)
		{
			exit_1st = true;
			page_DispChange_cash.PageInfo_Copy(tutorial_1_DataBase_cash.tutori1_DB[lang_Set_No_copy].page_BattleMode, 2);
			Destroy_Obj();
		}
	}

	public virtual void Main()
	{
	}

	public bool exit_1st;
	public GameObject page_DispChange_Prefab_cash;
	public n_Page_DispChange page_DispChange_cash;
	public GameObject tutorial_Page_1_DB_Prefab;
	public n_Tutorial_1_DataBase tutorial_1_DataBase_cash;
	private int lang_Set_No_copy;
}
