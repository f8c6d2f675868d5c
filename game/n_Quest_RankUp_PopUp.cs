/*
 * Draws a rank-up banner with Unity's immediate-mode GUI for the quest rank held by
 * n_QuestManage_Player, then destroys itself on a timer. Start caches the Player_Manage components
 * and the mystic database, reads the language index and schedules destruction; OnGUI redraws every
 * frame from that cached state. At rank 2 the banner runs in two timed phases: first the rank and
 * area text, then two mystic database entries with pictures and names, after which nothing is
 * drawn until destruction. At other ranks the rank change is drawn for the whole lifetime, with
 * area text added only up to rank 7.
 */
using System;
using UnityEngine;
[Serializable]
public class n_Quest_RankUp_PopUp : MonoBehaviour
{
    /// <summary>
    /// Each of these three message arrays holds one string per language and is indexed by
    /// lang_Set_No_copy, so with the default size that value must be 0 or 1.
    /// </summary>
    public string[] newFieldReleased = new string [0x02];
    public string[] youCanGoTo = new string [0x02];
    public string[] gotIt = new string [0x02];
    /// <summary>
    /// Lifetime in seconds at ranks other than 2; rank 2 uses a fixed 10 seconds instead.
    /// </summary>
    public float durationTime = 2.0f;
    public float Gr_x;
    public float Gr_y;
    public float Gr_width;
    public float Gr_height;
    public float BK_x;
    public float BK_y;
    public float BK_width;
    public float BK_height;
    public float txt_RankUp_x;
    public float txt_RankUp_y;
    public float txt_RankUp_width;
    public float txt_RankUp_height;
    public float txt_RankUpFig_x;
    public float txt_RankUpFig_y;
    public float txt_RankUpFig_width;
    public float txt_RankUpFig_height;
    public float txt_NewArea_x;
    public float txt_NewArea_y;
    public float txt_NewArea_width;
    public float txt_NewArea_height;
    public float txt_AreaName_x;
    public float txt_AreaName_y;
    public float txt_AreaName_width;
    public float txt_AreaName_height;
    public float txt_ableToGo_x;
    public float txt_ableToGo_y;
    public float txt_ableToGo_width;
    public float txt_ableToGo_height;
    /// <summary>
    /// Area names by rank: language 0 reads index rank-1, any other language reads index rank-1+7,
    /// so a rank-3 player sees entry 2 or entry 9.
    /// </summary>
    public string[] areaName = new string [0x07];
    public GUIStyle textStyle;
    /// <summary>
    /// Lower GUI.depth values draw on top of other OnGUI output, so -10 puts this banner above
    /// scripts left at depth 0.
    /// </summary>
    public int depth_gui = -0xa;
    public GUISkin selfGUISkin;
    public GameObject player_Manage_cash;
    public n_QuestManage_Player questManage_Player_cash;
    /// <summary>
    /// mainMessageDisp_flg gates all drawing; message1_flg and message2_flg pick the phase shown in
    /// the rank-2 sequence, and ms2_Once_flg keeps the second phase from restarting.
    /// </summary>
    public bool mainMessageDisp_flg;
    public bool message1_flg;
    public float ms1_StartTime;
    public bool message2_flg;
    public float ms2_StartTime;
    public bool ms2_Once_flg;
    public GameObject mysticDataBase_Prefab;
    public n_Mystic_DataBase mysticDataBase;
    public float mysti1_Pic_x;
    public float mysti1_Pic_y;
    public float mysti1_Pic_width;
    public float mysti1_Pic_height;
    public float mysti1_Name_x;
    public float mysti1_Name_y;
    public float mysti1_Name_width;
    public float mysti1_Name_height;
    public float mysti2_Pic_x;
    public float mysti2_Pic_y;
    public float mysti2_Pic_width;
    public float mysti2_Pic_height;
    public float mysti2_Name_x;
    public float mysti2_Name_y;
    public float mysti2_Name_width;
    public float mysti2_Name_height;
    public float get_Msg_x;
    public float get_Msg_y;
    public float get_Msg_width;
    public float get_Msg_height;
    /// <summary>
    /// Language index copied from n_Language_Controll at Start; Language_Set_No_Change lets other
    /// code overwrite it later.
    /// </summary>
    public int lang_Set_No_copy;
    public void Language_Set_No_Change(int lang_Set_No) => lang_Set_No_copy = lang_Set_No;
    public void Init_Lang_Set() => lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    public void Start()
    {
        player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        questManage_Player_cash = ((n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player)));
        mainMessageDisp_flg = true;
        message1_flg = true;
        ms1_StartTime = Time.time;
        ms2_Once_flg = false;
        // The database is reached through the prefab reference held by n_MysticSystem on the same
        // Player_Manage object.
        mysticDataBase_Prefab = ((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).mysticDataBase_Prefab;
        mysticDataBase = ((n_Mystic_DataBase)mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase)));
        Init_Lang_Set();
        // Rank 2 lives 10 seconds, long enough for both 3-second phases; other ranks use
        // durationTime.
        if(questManage_Player_cash.quest_RankLv == 0x02)
        {
            Destroy(gameObject, 10.0f);
        }

        else
        {
            Destroy(gameObject, durationTime);
        }

    }

    public void OnGUI()
    {
        if(selfGUISkin)
        {
            GUI.skin = selfGUISkin;
        }

        GUI.depth = depth_gui;
        if(mainMessageDisp_flg)
        {
            if(questManage_Player_cash.quest_RankLv == 0x02)
            {
                // Phase one ends 3 seconds after Start, and the first frame past that switches to
                // phase two once and stamps its start time. Example: Start at t=10 shows message1
                // until t=13, then message2 from t=13.
                if(ms1_StartTime + 3.0f <= Time.time)
                {
                    message1_flg = false;
                    if(!ms2_Once_flg)
                    {
                        ms2_Once_flg = true;
                        message2_flg = true;
                        ms2_StartTime = Time.time;
                    }

                }

                // ms2_StartTime is 0 until phase two begins, so this test alone passes early; the
                // nested checks that phase one is over and phase two is active stop the banner
                // closing before phase two is shown. With phase two stamped at t=13, all flags
                // turn off at t=16 and nothing is drawn until destruction at t=20.
                if(ms2_StartTime + 3.0f <= Time.time)
                {
                    if(!(ms1_StartTime + 3.0f >= Time.time))
                    {
                        if(message2_flg is true)
                        {
                            mainMessageDisp_flg = false;
                            message1_flg = false;
                            message2_flg = false;
                        }

                    }

                }

                GUI.BeginGroup(new Rect(Gr_x, Gr_y, Gr_width, Gr_height));
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                if(message1_flg is true)
                {
                    GUI.Label(new Rect(txt_RankUp_x, txt_RankUp_y, txt_RankUp_width, txt_RankUp_height), "Rank Up", "QuestRank_Up_Title");
                    // Shows the rank before and after, such as 1 ➡ 2 at rank 2.
                    GUI.Label(new Rect(txt_RankUpFig_x, txt_RankUpFig_y, txt_RankUpFig_width, txt_RankUpFig_height), (((questManage_Player_cash.quest_RankLv - 0x01).ToString() + "  ➡  "))+ questManage_Player_cash.quest_RankLv.ToString(), "QuestRankUp_Fig");
                    GUI.Label(new Rect(txt_NewArea_x, txt_NewArea_y, txt_NewArea_width, txt_NewArea_height), newFieldReleased[lang_Set_No_copy], "QuestTextPopUp_White");
                    if(lang_Set_No_copy == 0x0)
                    {
                        GUI.Label(new Rect(txt_AreaName_x, txt_AreaName_y, txt_AreaName_width, txt_AreaName_height), areaName[questManage_Player_cash.quest_RankLv - 0x01], "QuestTextPopUp_EmeGreen");
                    }

                    else
                    {
                        GUI.Label(new Rect(txt_AreaName_x, txt_AreaName_y, txt_AreaName_width, txt_AreaName_height), areaName[(questManage_Player_cash.quest_RankLv - 0x01) + 0x07], "QuestTextPopUp_EmeGreen");
                    }

                    GUI.Label(new Rect(txt_ableToGo_x, txt_ableToGo_y, txt_ableToGo_width, txt_ableToGo_height), youCanGoTo[lang_Set_No_copy], "QuestTextPopUp_White");
                }

                if(message2_flg is true)
                {
                    if(questManage_Player_cash.quest_RankLv == 0x02)
                    {
                        // Entries 4 and 6 of the mystic database are fixed here; their pictures
                        // are cast to Texture and their names are indexed by the language number.
                        GUI.DrawTexture(new Rect(mysti1_Pic_x, mysti1_Pic_y, mysti1_Pic_width, mysti1_Pic_height), (Texture)mysticDataBase.mystic_DataBase[0x4].mystic_Picture);
                        GUI.Label(new Rect(mysti1_Name_x, mysti1_Name_y, mysti1_Name_width, mysti1_Name_height), mysticDataBase.mystic_DataBase[0x4].mysticName[lang_Set_No_copy], "QuestTextPopUp_EmeGreen");
                        GUI.DrawTexture(new Rect(mysti2_Pic_x, mysti2_Pic_y, mysti2_Pic_width, mysti2_Pic_height), (Texture)mysticDataBase.mystic_DataBase[0x6].mystic_Picture);
                        GUI.Label(new Rect(mysti2_Name_x, mysti2_Name_y, mysti2_Name_width, mysti2_Name_height), mysticDataBase.mystic_DataBase[0x6].mysticName[lang_Set_No_copy], "QuestTextPopUp_EmeGreen");
                    }

                    // gotIt is drawn whenever message2_flg is set, but only the rank-2 branch ever
                    // sets it.
                    GUI.Label(new Rect(get_Msg_x, get_Msg_y, get_Msg_width, get_Msg_height), gotIt[lang_Set_No_copy], "QuestTextPopUp_White");
                }

                GUI.EndGroup();
            }

            else
            {
                // Outside rank 2 there are no phases: the same text is drawn every frame until the
                // object is destroyed.
                GUI.BeginGroup(new Rect(Gr_x, Gr_y, Gr_width, Gr_height));
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                GUI.Box(new Rect(BK_x, BK_y, BK_width, BK_height), string.Empty);
                GUI.Label(new Rect(txt_RankUp_x, txt_RankUp_y, txt_RankUp_width, txt_RankUp_height), "Rank Up", "QuestRank_Up_Title");
                GUI.Label(new Rect(txt_RankUpFig_x, txt_RankUpFig_y, txt_RankUpFig_width, txt_RankUpFig_height), (((questManage_Player_cash.quest_RankLv - 0x01).ToString() + "  ➡  "))+ questManage_Player_cash.quest_RankLv.ToString(), "QuestRankUp_Fig");
                // Area text is shown only for ranks 1 to 7, which map to areaName indexes 0 to 6;
                // higher ranks show only the rank change.
                if(questManage_Player_cash.quest_RankLv <= 0x7)
                {
                    GUI.Label(new Rect(txt_NewArea_x, txt_NewArea_y, txt_NewArea_width, txt_NewArea_height), newFieldReleased[lang_Set_No_copy], "QuestTextPopUp_White");
                    if(lang_Set_No_copy == 0x0)
                    {
                        GUI.Label(new Rect(txt_AreaName_x, txt_AreaName_y, txt_AreaName_width, txt_AreaName_height), areaName[questManage_Player_cash.quest_RankLv - 0x01], "QuestTextPopUp_EmeGreen");
                    }

                    else
                    {
                        GUI.Label(new Rect(txt_AreaName_x, txt_AreaName_y, txt_AreaName_width, txt_AreaName_height), areaName[(questManage_Player_cash.quest_RankLv - 0x01) + 0x07], "QuestTextPopUp_EmeGreen");
                    }

                    GUI.Label(new Rect(txt_ableToGo_x, txt_ableToGo_y, txt_ableToGo_width, txt_ableToGo_height), youCanGoTo[lang_Set_No_copy], "QuestTextPopUp_White");
                }

                GUI.EndGroup();
            }

        }

    }

}
