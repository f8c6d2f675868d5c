/*
 * Drives one pickup spot. While the player is within genarateRange it shows a particle effect.
 * Within checkRange, with the main menu closed, it offers a two-language pickup button when the
 * player is out of battle mode and otherwise a hint to leave battle mode. Start rolls the item id
 * and quantity and caches the player, inventory, menu, item database, language and sound
 * references. Update sets checkItem_flg, battleModeDisp_flg and getItem_flg, which OnGUI reads to
 * choose a window, and once the item is taken the object removes itself after duration_Disp
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class n_ItemGenerateDistance : MonoBehaviour
{
	/// <summary>
	/// Each text array holds two entries chosen by lang_Set_No_copy: index 0 is Japanese and index
	/// 1 is English.
	/// </summary>
	public string[] take_Disp;

	public string[] dontTake_Disp;

	public string[] quan_Disp;

	public string[] got_Disp;

	public string[] btlOFF_Disp;

	public string[] canGetItem;

	public GameObject particle;

	public GameObject particle_Clone;

	public float genarateRange;

	public float checkRange;

	public bool checkItem_flg;

	public GameObject player_cash;

	public n_ChangePlayerBattleMode changePlayerBattleMode_cash;

	public Transform playerPos;

	public GameObject player_Manage_cash;

	public n_Inventory inventory_cash;

	public n_Menu_Main menu_Main_cash;

	public bool battleModePlayer_flg_cash;

	public Vector3 SP_Vector;

	public bool test_flg;

	public float distanceSP;

	public float checkDisp_x;

	public float checkDisp_y;

	public GUISkin guiSkin_Self;

	/// <summary>
	/// Candidate item ids; Start picks one of the three at random.
	/// </summary>
	public int[] getItem_id;

	public int indexItem;

	public int itemId;

	public int itemQuantity;

	/// <summary>
	/// Upper bound for the rolled quantity, excluded by the int form of Random.Range.
	/// </summary>
	public int itemQuantity_max;

	/// <summary>
	/// Set when the inventory refuses the item; it shows the refusal message for five seconds
	/// counted from fullRemainingTime.
	/// </summary>
	public bool full_flg;

	public bool getItem_flg;

	public bool menuMain_flg_copy;

	public GameObject dataItem_Prefab;

	public n_ItemData dataItem;

	public float textWindow_x;

	public float textWindow_y;

	public float textWindow_width;

	public float textWindow_height;

	/// <summary>
	/// SmoothDamp velocity for the slide-in window; only its x is used.
	/// </summary>
	public Vector3 verocityTextWindow;

	public float textWindowRemainingTime;

	public bool retText_flg;

	public float itemName_x;

	public float itemName_y;

	public float itemName_width;

	public float itemName_height;

	public float getSring_x;

	public float getSring_y;

	public float getSring_width;

	public float getSring_height;

	public float getItemText_Gr_x;

	public float getItemText_Gr_y;

	public float getItemText_Gr_width;

	public float getItemText_Gr_height;

	public float fullRemainingTime;

	public bool notTake_flg;

	public float duration_Disp;

	public bool battleModeDisp_flg;

	public float btlOn_Gr_x;

	public float btlOn_Gr_y;

	public float btlOn_Gr_width;

	public float btlOn_Gr_height;

	public float btlOn_BK_x;

	public float btlOn_BK_y;

	public float btlOn_BK_width;

	public float btlOn_BK_height;

	public float btlOn_Msg1_x;

	public float btlOn_Msg1_y;

	public float btlOn_Msg1_width;

	public float btlOn_Msg1_height;

	public float btlOn_Msg2_x;

	public float btlOn_Msg2_y;

	public float btlOn_Msg2_width;

	public float btlOn_Msg2_height;

	/// <summary>
	/// Language index into every text array, so it has to be 0 or 1 to stay in range.
	/// </summary>
	private int lang_Set_No_copy;

	public AudioSource pSE_AudioSource_cash;

	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	public n_ItemGenerateDistance()
	{
		string[] takeDisp = new string[2];
		takeDisp[0] = "道具を手に入れる";
		takeDisp[1] = "Get Item";
		take_Disp = takeDisp;
		string[] dontTakeDisp = new string[2];
		dontTakeDisp[0] = "おまえにこのアイテムは必要ない";
		dontTakeDisp[1] = "You Don't Need This Item";
		dontTake_Disp = dontTakeDisp;
		string[] quanDisp = new string[2];
		quanDisp[0] = "個";
		quanDisp[1] = " ";
		quan_Disp = quanDisp;
		string[] gotDisp = new string[2];
		gotDisp[0] = "手に入れた";
		gotDisp[1] = "Got";
		got_Disp = gotDisp;
		string[] btlOffDisp = new string[2];
		btlOffDisp[0] = "戦闘状態を解除すると";
		btlOffDisp[1] = "Turn Off Battle Mode";
		btlOFF_Disp = btlOffDisp;
		string[] canGetItemDisp = new string[2];
		canGetItemDisp[0] = "アイテムを拾う";
		canGetItemDisp[1] = "and Get The Item";
		canGetItem = canGetItemDisp;
		genarateRange = 35f;
		checkRange = 5f;
		getItem_id = new int[3];
		verocityTextWindow = Vector3.zero;
		duration_Disp = 5f;
	}

	public virtual void Cash_SE_AudioSystem()
	{
		// Finds the sound-effect source by tag and, through its n_SE_AudioSystem component, the
		// menu sound database that supplies the pickup click.
		pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	/// <summary>
	/// Public entry that replaces the language index after Init_Lang_Set has read the starting one.
	/// </summary>
	public virtual void Language_Set_No_Change(int lang_Set_No)
	{
		lang_Set_No_copy = lang_Set_No;
	}

	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	public virtual void Awake()
	{
		// Starts the got-item window offscreen: OnGUI places it at Screen.width minus this value,
		// so -100 puts it 100 pixels past the right edge.
		getItemText_Gr_x = -100;
	}

	public virtual void Start()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
		battleModePlayer_flg_cash = changePlayerBattleMode_cash.battleModePlayer_flg;
		playerPos = player_cash.transform;
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
		menu_Main_cash = (n_Menu_Main)player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		dataItem_Prefab = ((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database;
		dataItem = (n_ItemData)dataItem_Prefab.GetComponent(typeof(n_ItemData));
		// Random.Range with ints excludes the maximum, so indexItem is 0, 1 or 2 and the quantity
		// runs from 1 to itemQuantity_max - 1; for example, a maximum of 4 gives 1 to 3.
		indexItem = UnityEngine.Random.Range(0, getItem_id.Length);
		itemId = getItem_id[indexItem];
		itemQuantity = UnityEngine.Random.Range(1, itemQuantity_max);
		Init_Lang_Set();
		Cash_SE_AudioSystem();
	}

	public virtual void Update()
	{
		if (!getItem_flg)
		{
			menuMain_flg_copy = menu_Main_cash.menuMain_flg;
			// A destroyed player object tests false under Unity's object check, so the player, its
			// battle-mode component and transform are found again.
			if (!player_cash)
			{
				player_cash = GameObject.FindGameObjectWithTag("Player");
				changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)player_cash.GetComponent(typeof(n_ChangePlayerBattleMode));
				battleModePlayer_flg_cash = changePlayerBattleMode_cash.battleModePlayer_flg;
				playerPos = player_cash.transform;
			}
			// Read every frame because battle mode can toggle while the player stands near the
			// item.
			battleModePlayer_flg_cash = changePlayerBattleMode_cash.battleModePlayer_flg;
			SP_Vector = playerPos.position - transform.position;
			distanceSP = SP_Vector.magnitude;
			// Inside genarateRange the effect is spawned once and kept; outside it is destroyed,
			// so it exists only while the player is near.
			if (!(distanceSP >= genarateRange))
			{
				if (!particle_Clone)
				{
					particle_Clone = (GameObject)Instantiate(particle, transform.position, transform.rotation);
				}
				test_flg = true;
			}
			else
			{
				if ((bool)particle_Clone)
				{
					Destroy((UnityEngine.Object)particle_Clone);
				}
				test_flg = false;
			}
			// Within checkRange with the menu closed, being out of battle mode shows the pickup
			// button and being in battle mode shows the hint. Leaving range or opening the menu
			// clears both.
			if (!(distanceSP >= checkRange) && !battleModePlayer_flg_cash && !menuMain_flg_copy)
			{
				checkItem_flg = true;
				battleModeDisp_flg = false;
			}
			else if (!(distanceSP >= checkRange) && !menuMain_flg_copy)
			{
				battleModeDisp_flg = true;
				checkItem_flg = false;
			}
			else
			{
				checkItem_flg = false;
				battleModeDisp_flg = false;
			}
		}
		else
		{
			if ((bool)particle_Clone)
			{
				Destroy((UnityEngine.Object)particle_Clone);
			}
			// Runs on every frame after pickup; the delay leaves duration_Disp seconds, 5 by
			// default, for the slide-in message before the object goes.
			Destroy((UnityEngine.Object)gameObject, duration_Disp);
		}
	}

	public virtual void OnGUI()
	{
		if ((bool)guiSkin_Self)
		{
			GUI.skin = guiSkin_Self;
		}
		// The button stays hidden while the refusal message is up, so a refused pickup can't be
		// retried during those five seconds.
		if (checkItem_flg && !getItem_flg && !full_flg)
		{
			GUI.Box(new Rect(Screen.width / 2 - 130, Screen.height - 120 - 10, 270, 90), string.Empty);
			Rect rect = new Rect((float)(Screen.width / 2) - checkDisp_x, (float)Screen.height - checkDisp_y, 260, 80);
			if (GUI.Button(rect, take_Disp[lang_Set_No_copy], (GUIStyle)"ItemCheckDisp"))
			{
				pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
				// AddItem returns true when the item could not be stored; only a successful add
				// marks it as taken.
				full_flg = inventory_cash.AddItem(itemId, itemQuantity);
				if (!full_flg)
				{
					getItem_flg = true;
				}
				else
				{
					fullRemainingTime = Time.time;
				}
			}
		}
		if (full_flg)
		{
			// The refusal window stays while less than five seconds have passed since the failed
			// add. After that, full_flg is cleared and the button returns.
			if (!(fullRemainingTime + 5f <= Time.time))
			{
				GUI.BeginGroup(new Rect(Screen.width - 473, (float)Screen.height - getItemText_Gr_y, getItemText_Gr_width, getItemText_Gr_height));
				GUI.Box(new Rect(textWindow_x, textWindow_y, textWindow_width, textWindow_height), string.Empty);
				GUI.Label(new Rect(itemName_x, itemName_y, itemName_width, itemName_height), dontTake_Disp[lang_Set_No_copy], (GUIStyle)"GetItemString");
				GUI.EndGroup();
			}
			else
			{
				full_flg = false;
			}
		}
		if (battleModeDisp_flg && !getItem_flg && !full_flg)
		{
			GUI.BeginGroup(new Rect(btlOn_Gr_x, btlOn_Gr_y, btlOn_Gr_width, btlOn_Gr_height));
			GUI.Box(new Rect(btlOn_BK_x, btlOn_BK_y, btlOn_BK_width, btlOn_BK_height), string.Empty);
			GUI.Label(new Rect(btlOn_Msg1_x, btlOn_Msg1_y, btlOn_Msg1_width, btlOn_Msg1_height), btlOFF_Disp[lang_Set_No_copy], (GUIStyle)"BtlOFF_ItemDisp");
			GUI.Label(new Rect(btlOn_Msg2_x, btlOn_Msg2_y, btlOn_Msg2_width, btlOn_Msg2_height), canGetItem[lang_Set_No_copy], (GUIStyle)"BtlOFF_ItemDisp");
			GUI.EndGroup();
		}
		if (getItem_flg)
		{
			menuMain_flg_copy = menu_Main_cash.menuMain_flg;
			float startX = getItemText_Gr_x;
			// Moves the offset toward 473 in about 0.1 s, capped at 2700 pixels per second, so the
			// window slides from 100 px beyond the right edge to 473 px inside it, the same x the
			// refusal window uses.
			getItemText_Gr_x = Mathf.SmoothDamp(startX, 473f, ref verocityTextWindow.x, 0.1f, 2700f);
			// The message is drawn only while the main menu is closed, but the slide keeps
			// advancing behind it.
			if (!menuMain_flg_copy)
			{
				GUI.BeginGroup(new Rect((float)Screen.width - getItemText_Gr_x, (float)Screen.height - getItemText_Gr_y, getItemText_Gr_width, getItemText_Gr_height));
				GUI.Box(new Rect(textWindow_x, textWindow_y, textWindow_width, textWindow_height), string.Empty);
				// Shows the item's database name in the current language, two spaces, the quantity
				// and the unit, for example the name then 3 then 個 in Japanese or a space in
				// English.
				GUI.Box(new Rect(itemName_x, itemName_y, itemName_width, itemName_height), (dataItem.usableItem[this.itemId].itemName[lang_Set_No_copy] + "  " + this.itemQuantity + quan_Disp[lang_Set_No_copy]), (GUIStyle)"GetItemName");
				GUI.Label(new Rect(getSring_x, getSring_y, getSring_width, getSring_height), got_Disp[lang_Set_No_copy], (GUIStyle)"GetItemString");
				GUI.EndGroup();
			}
		}
	}

	public virtual void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.magenta;
		// Outlines genarateRange, the distance at which the particle effect appears.
		Gizmos.DrawWireSphere(transform.position, genarateRange);
	}

	public virtual void Main()
	{
	}
}
