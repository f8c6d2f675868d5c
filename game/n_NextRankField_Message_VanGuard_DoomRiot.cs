/*
 * Uses the same timed trigger popup as the rank message. Here Start removes the barrier once the
 * quest manager has both doomRiot_flg and vanGuard_flg set, and the popup shows a single two-line
 * message. OnTriggerEnter starts the popup, and OnGUI shows the first message for 3 seconds. A
 * second phase then draws no labels and closes the popup 0.1 seconds later, after which the player
 * can trigger it again.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class n_NextRankField_Message_VanGuard_DoomRiot : MonoBehaviour
{
	/// <summary>
	/// One entry per language index, read with lang_Set_No_copy in OnGUI.
	/// </summary>
	public string[] disp_Boss2Quan = new string[2];
	public string[] disp_CanGo     = new string[2];



	public GameObject player_Manage_cash;

	public n_QuestManage_Player questManage_Player_cash;
	

	public string DispRank       = string.Empty;
	
	public int th_ms21 = 0;
	
	public int    depth_gui = -100;
	public GUISkin selfGUISkin;

	public bool mainMessageDisp_flg = false;

	public bool message1_flg        = false;
	public float ms1_StartTime      = 0;

	public bool message2_flg        = false;
	public float ms2_StartTime      = 0;

	public bool ms2_Once_flg        = false;
	
	public bool msFinish_flg        = false;

	public float msGr_x             = 0;
	public float msGr_y             = 0;
	public float msGr_width         = 0;
	public float msGr_height        = 0;

	public float msBK_x             = 0;
	public float msBK_y             = 0;
	public float msBK_width         = 0;
	public float msBK_height        = 0;

	public float ms11_x             = 0;
	public float ms11_y             = 0;
	public float ms11_width         = 0;
	public float ms11_height        = 0;

	public float ms12_x             = 0;
	public float ms12_y             = 0;
	public float ms12_width         = 0;
	public float ms12_height        = 0;

	public float ms21_x             = 0;
	public float ms21_y             = 0;
	public float ms21_width         = 0;
	public float ms21_height        = 0;

	public float ms22_x             = 0;
	public float ms22_y             = 0;
	public float ms22_width         = 0;
	public float ms22_height        = 0;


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
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));

		// Unity carries out Destroy at the end of the frame, so Init_Lang_Set below still runs
		// even when the wall is removed here.
		WallDestroy_Judge();

		Init_Lang_Set();	
	}

	public virtual void WallDestroy_Judge()
	{
		// Both flags are required; with only one of them set, the barrier and its message stay.
		if(questManage_Player_cash.doomRiot_flg && questManage_Player_cash.vanGuard_flg)
		{
			Destroy(gameObject);
		}
	}


	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.gameObject.tag=="Player") && (msFinish_flg==false))
		{
			// Blocks restarts while a popup is running; OnGUI clears it when the popup closes.
			msFinish_flg = true;
			
			mainMessageDisp_flg = true;

			message1_flg   = true;
			ms1_StartTime  = Time.time;

			ms2_Once_flg   = false;
		}
	}


	public virtual void OnGUI()
	{
		GUI.depth = depth_gui;
		if ((bool)selfGUISkin)
			GUI.skin = selfGUISkin;
		
		if(mainMessageDisp_flg == true)
		{
			if(ms1_StartTime+3.0f <= Time.time)
			{
				message1_flg  = false;

				if(ms2_Once_flg == false)
				{
					ms2_Once_flg  = true;
					message2_flg = true;
					ms2_StartTime = Time.time;
				}
			}

			// Trace for an entry at t=20: message 1 shows until t=23, phase two starts at 23, and
			// this branch closes everything from t=23.1. During that tenth of a second only the
			// empty box is drawn.
			if(ms2_StartTime+0.1f <= Time.time)
			{
				if(ms1_StartTime+3.0f < Time.time)
				{
					if(message2_flg == true)
					{
						mainMessageDisp_flg = false;


						message1_flg = false;	
						message2_flg = false;

						msFinish_flg = false;
					}
				}
			}


			// The group origin is the screen centre plus msGr_x and msGr_y, and the box and labels
			// are placed relative to it.
			GUI.BeginGroup(new Rect(Screen.width/2+msGr_x, Screen.height/2+msGr_y, msGr_width, msGr_height));
				GUI.Box(new Rect(msBK_x, msBK_y, msBK_width, msBK_height), string.Empty);

				if(message1_flg == true)
				{
					//ex) 	Declaring Boss [Bxxx] 	X 1
					GUI.Label(new Rect(ms11_x, ms11_y, ms11_width, ms11_height), disp_Boss2Quan[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_EmeGreen");
					//ex) you can go deep into field.
					GUI.Label(new Rect(ms12_x, ms12_y, ms12_width, ms12_height), disp_CanGo[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_White");
				}
			GUI.EndGroup ();
		}
	}


	public virtual void Main(){}
}
