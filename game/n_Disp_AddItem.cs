/*
 * On-screen notice for a collected usable item. Start caches the main-menu component, the item
 * database that the inventory on Player_Manage references, and the language index, then schedules
 * destruction after duration seconds. OnGUI slides the panel up from below the screen. While the
 * main menu flag is clear, it shows the item's localized name, its quantity and a caption, using
 * itemID_copy and itemQuantity_copy set by the spawner.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class n_Disp_AddItem : MonoBehaviour
{
	public string[] disp_Getting = new string[2];
	public string[] disp_Quan = new string[2];
	public float duration;
	public int itemID_copy;
	public int itemQuantity_copy;
	public GameObject dataItem_Prefab;
	public n_ItemData dataItem;
	public GUISkin guiSkin_Self;
	public GameObject player_Manage_cash;
	public n_Menu_Main menu_Main_cash;
	public bool menuMain_flg_copy;
	public float getItemText_Gr_x;
	public float getItemText_Gr_y;
	public float getItemText_Gr_width;
	public float getItemText_Gr_height;
	public Vector3 verocityTextWindow = Vector3.zero;
	public float textWindow_x;
	public float textWindow_y;
	public float textWindow_width;
	public float textWindow_height;
	public float itemName_x;
	public float itemName_y;
	public float itemName_width;
	public float itemName_height;
	public float getSring_x;
	public float getSring_y;
	public float getSring_width;
	public float getSring_height;
	public int lang_Set_No_copy;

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
		getItemText_Gr_y = -200;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		dataItem_Prefab = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database;
		dataItem = (n_ItemData)dataItem_Prefab.GetComponent(typeof(n_ItemData));
		Init_Lang_Set();
		UnityEngine.Object.Destroy(gameObject, duration);
	}

	public virtual void OnGUI()
	{
		// The skin is applied only when one is assigned; otherwise the current GUI.skin stays in
		// effect.
		if (guiSkin_Self)
		{
			GUI.skin = guiSkin_Self;
		}
		menuMain_flg_copy = menu_Main_cash.menuMain_flg;
		float startY = getItemText_Gr_y;
		// Same ease as the cash notice: from -200 toward 151.7 with 0.3 s smoothing, capped at
		// 1300 per second.
		getItemText_Gr_y = Mathf.SmoothDamp(startY, 151.7f, ref verocityTextWindow.x, 0.3f, 1300f);
		if (!menuMain_flg_copy)
		{
			GUI.BeginGroup(new Rect((Screen.width - getItemText_Gr_x), (Screen.height - getItemText_Gr_y), getItemText_Gr_width, getItemText_Gr_height));
			GUI.Box(new Rect(textWindow_x, textWindow_y, textWindow_width, textWindow_height), string.Empty);
			// The text is the name, two spaces, the quantity, then the localized unit suffix;
			// quantity 3 gives the name, "  3" and the disp_Quan entry. itemID_copy must index
			// usableItem, and the language index must fit both itemName and disp_Quan.
			GUI.Box(new Rect(itemName_x, itemName_y, itemName_width, itemName_height), (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(dataItem.usableItem[itemID_copy].itemName[lang_Set_No_copy], "  "), itemQuantity_copy.ToString()), disp_Quan[lang_Set_No_copy])), "GetItemName");
			GUI.Label(new Rect(getSring_x, getSring_y, getSring_width, getSring_height), disp_Getting[lang_Set_No_copy], "GetItemString");
			GUI.EndGroup();
		}
	}
}
