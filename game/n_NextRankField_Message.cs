/*
 * Blocks the way into a higher-rank field until the player's quest rank reaches th_QuestRank, and
 * tells the player why when they walk into it. Start caches the quest manager from the object
 * tagged Player_Manage and reads the language index. If the rank is already high enough, Start
 * destroys the whole object at once. Otherwise each entry of a Player-tagged collider starts a
 * timed popup: OnTriggerEnter sets the flags and start time, and OnGUI both moves the popup
 * through its two phases by comparing Time.time and draws the current phase.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class n_NextRankField_Message : MonoBehaviour
{
	/// <summary>
	/// Each text array holds one string per language index; with the default size of two,
	/// lang_Set_No_copy must be 0 or 1 when OnGUI draws.
	/// </summary>
	public string[] questRank = new string[2]; // ex) 3 rank possible to be learn
	public string[] andOver   = new string[2]; // ex) and over
	public string[] YouCanGo  = new string[2]; // ex) you can go deep into field.

	public string[] ReoprtItInGuild         = new string[2]; //ex) Report it in the guild.
	public string[] AccomplishingSubQuest   = new string[2]; //ex) While accomplishing sub quest.
	public string[] RaiseYourQuestRank      = new string[2]; //ex) Then, raise your quest rank.


	public GameObject player_Manage_cash;

	public n_QuestManage_Player questManage_Player_cash;
	
	/// <summary>
	/// Rank the player needs; e.g. 3 means a quest_RankLv of 3 or more removes the wall in Start.
	/// </summary>
	public int    th_QuestRank   = 0;
	public string DispRank       = string.Empty;
	
	/// <summary>
	/// Boss-defeat count that picks the first second-phase line: a mainBoss_DefeatCont at or above
	/// it shows ReoprtItInGuild, below it AccomplishingSubQuest.
	/// </summary>
	public int th_ms21 = 0;
	
	/// <summary>
	/// Lower GUI.depth draws on top, so -100 places this popup above OnGUI scripts with a greater
	/// depth.
	/// </summary>
	public int    depth_gui = -100;
	public GUISkin selfGUISkin;

	public bool mainMessageDisp_flg = false;

	public bool message1_flg        = false;
	public float ms1_StartTime      = 0;

	public bool message2_flg        = false;
	public float ms2_StartTime      = 0;

	public bool ms2_Once_flg        = false;
	
	/// <summary>
	/// True while a popup is playing, so entering the trigger again mid-popup does not restart the
	/// timer; OnGUI clears it when the second phase ends.
	/// </summary>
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
		// Replaces any index set earlier through Language_Set_No_Change with the one currently
		// held by n_Language_Controll.
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;	
	}


	public virtual void Start()
	{
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));


		Init_Lang_Set();	

		WallDestroy_Judge();
	}

	public virtual void WallDestroy_Judge()
	{
		// Start calls this once, so whether the wall stays depends on the rank at that moment.
		if(questManage_Player_cash.quest_RankLv >= th_QuestRank)
		{
			Destroy(gameObject);
		}
	}


	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.gameObject.tag=="Player") && (msFinish_flg==false))
		{
			msFinish_flg = true;
			
			mainMessageDisp_flg = true;

			message1_flg   = true;
			ms1_StartTime  = Time.time;

			// Resetting this lets OnGUI stamp a fresh ms2_StartTime at the 3-second mark instead
			// of keeping the previous popup's value.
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
			// Trace for an entry at t=10: message 1 shows until t=13, then this branch hides it
			// and, once only, starts message 2 with ms2_StartTime=13.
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

			// In that trace this closes the popup from t=16. The message2_flg check stops a stale
			// ms2_StartTime, from an earlier popup or still 0 on the first one, from closing it
			// during phase one.
			if(ms2_StartTime+3.0f <= Time.time)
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


			// Screen.width/2 is integer division, so on a 1280-wide screen the group starts at 640
			// plus msGr_x; the child rects below are relative to the group and clipped to its
			// size.
			GUI.BeginGroup(new Rect(Screen.width/2+msGr_x, Screen.height/2+msGr_y, msGr_width, msGr_height));
				GUI.Box(new Rect(msBK_x, msBK_y, msBK_width, msBK_height), string.Empty);

				if(message1_flg == true)
				{
					//ex) 3 rank possible to be learn
					//ex) and over
					GUI.Label(new Rect(ms11_x, ms11_y, ms11_width, ms11_height), Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(questRank[lang_Set_No_copy],DispRank), andOver[lang_Set_No_copy]), (GUIStyle)"QuestTextPopUp_EmeGreen");
					GUI.Label(new Rect(ms12_x, ms12_y, ms12_width, ms12_height), YouCanGo[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_White");
				}

				if(message2_flg == true)
				{
					//ex) Report it in the guild.
					//        or
					//ex) While accomplishing sub quest.
					if(questManage_Player_cash.mainBoss_DefeatCont >= th_ms21)
					{
						GUI.Label(new Rect(ms21_x, ms21_y, ms21_width, ms21_height), ReoprtItInGuild[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_White");
					}
					else
					{
						GUI.Label(new Rect(ms21_x, ms21_y, ms21_width, ms21_height), AccomplishingSubQuest[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_White");
					}
					//ex) Then, raise your quest rank.
					GUI.Label(new Rect(ms22_x, ms22_y, ms22_width, ms22_height), RaiseYourQuestRank[lang_Set_No_copy], (GUIStyle)"QuestTextPopUp_White");
				}
			GUI.EndGroup ();
		}
	}


	public virtual void Main(){}
}
