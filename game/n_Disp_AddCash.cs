/*
 * On-screen notice for collected money. Start caches the main-menu component and language index
 * from the Player_Manage object, then schedules its own destruction after duration seconds. Each
 * OnGUI call eases the panel upward and, unless the main menu flag is set, draws a box, the amount
 * from addCash_copy with a " Mid" suffix, and a localized caption.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class n_Disp_AddCash : MonoBehaviour
{
	public string[] disp_Getting = new string[2];
	public float duration;
	public int addCash_copy;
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

	/// <summary>
	/// Lets the language index be changed after Start; the index selects the disp_Getting entry
	/// drawn as the caption.
	/// </summary>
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
		// Starting at -200 puts the group 200 pixels below the bottom edge, because its y is
		// Screen.height minus this value.
		getItemText_Gr_y = -200;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		Init_Lang_Set();
		UnityEngine.Object.Destroy(gameObject, duration);
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiSkin_Self;
		menuMain_flg_copy = menu_Main_cash.menuMain_flg;
		float startY = getItemText_Gr_y;
		// Eases toward 151.7 with 0.3 s smoothing and a 1300 speed cap, keeping the velocity in
		// verocityTextWindow.x; on a 1080-high screen the group top moves from 1280 to about 928.
		getItemText_Gr_y = Mathf.SmoothDamp(startY, 151.7f, ref verocityTextWindow.x, 0.3f, 1300f);
		// The slide keeps running while the menu is open; only the drawing is skipped.
		if (!menuMain_flg_copy)
		{
			GUI.BeginGroup(new Rect((Screen.width - getItemText_Gr_x), (Screen.height - getItemText_Gr_y), getItemText_Gr_width, getItemText_Gr_height));
			GUI.Box(new Rect(textWindow_x, textWindow_y, textWindow_width, textWindow_height), string.Empty);
			GUI.Box(new Rect(itemName_x, itemName_y, itemName_width, itemName_height), (RuntimeServices.op_Addition(addCash_copy.ToString(), " Mid")), "GetItemName");
			GUI.Label(new Rect(getSring_x, getSring_y, getSring_width, getSring_height), disp_Getting[lang_Set_No_copy], "GetItemString");
			GUI.EndGroup();
		}
	}
}
