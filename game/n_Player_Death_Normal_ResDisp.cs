/*
 * Shows a two-stage death message box. Death_ResDisp_MessageStart starts the sequence, and OnGUI
 * shows the first pair of lines for three seconds, then the second pair for three more, then hides
 * everything. The strings come from two-slot arrays indexed by lang_Set_No_copy. Start sets that
 * index from the Player_Manage object's language component, and MessageStart refreshes it from a
 * component on this same object.
 */
using System;
using UnityEngine;
[Serializable]
[ExecuteInEditMode()]
public class n_Player_Death_Normal_ResDisp : MonoBehaviour
{
    public string[] deathToHome;
    public string[] teleportToHome;
    public string[] moneyAndBP;
    public string[] reducingTwoThirds;
    public int depth_gui;
    public GUISkin selfGUISkin;
    public bool mainMessageDisp_flg;
    public bool message1_flg;
    public float ms1_StartTime;
    public bool message2_flg;
    public float ms2_StartTime;
    public bool ms2_Once_flg;
    public float msGr_x;
    public float msGr_y;
    public float msGr_width;
    public float msGr_height;
    public float msBK_x;
    public float msBK_y;
    public float msBK_width;
    public float msBK_height;
    public float ms11_x;
    public float ms11_y;
    public float ms11_width;
    public float ms11_height;
    public float ms12_x;
    public float ms12_y;
    public float ms12_width;
    public float ms12_height;
    public float ms21_x;
    public float ms21_y;
    public float ms21_width;
    public float ms21_height;
    public float ms22_x;
    public float ms22_y;
    public float ms22_width;
    public float ms22_height;
    public int lang_Set_No_copy;

    public n_Player_Death_Normal_ResDisp()
    {
        deathToHome = new string[2];
        teleportToHome = new string[2];
        moneyAndBP = new string[2];
        reducingTwoThirds = new string[2];
        depth_gui = -1100;
    }

    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        Language_Set_No_Change(((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No);
    }

    public virtual void Start()
    {
        Init_Lang_Set();
    }

    public virtual void Death_ResDisp_MessageStart()
    {
        // Unlike Init_Lang_Set, this reads the language from this object. The value must stay
        // within the string arrays' length, which means 0 or 1 with the default sizes, or the
        // label lookups in OnGUI fail.
        lang_Set_No_copy = ((n_Language_Controll)GetComponent(typeof(n_Language_Controll))).lang_Set_No;
        mainMessageDisp_flg = true;
        message1_flg = true;
        ms1_StartTime = Time.time;
        // Clearing the once-flag lets a later death replay the second stage.
        ms2_Once_flg = false;
    }

    public virtual void OnGUI()
    {
        GUI.depth = depth_gui;
        GUI.skin = selfGUISkin;
        if (!(mainMessageDisp_flg)) {
        }
        else {
            // OnGUI can run several times per frame, so ms2_Once_flg makes the switch to the
            // second message, and the ms2_StartTime stamp, happen just once. Example: a start at t
            // = 10 shows the first message until 13 and the second from 13.
            if (ms1_StartTime + 3.0f <= Time.time) {
                message1_flg = false;
                if (!(ms2_Once_flg)) {
                    ms2_Once_flg = true;
                    message2_flg = true;
                    ms2_StartTime = Time.time;
                }
            }

            // Closing needs all three checks. ms2_StartTime may be stale from an earlier run, so
            // the ms1 check and message2_flg keep the box open until the second message has had
            // its own three seconds; in the example it closes at 16.
            if (ms2_StartTime + 3.0f <= Time.time) {
                if (!(ms1_StartTime + 3.0f >= Time.time)) {
                    if (message2_flg) {
                        mainMessageDisp_flg = false;
                        message1_flg = false;
                        message2_flg = false;
                    }
                }
            }

            // The group is placed relative to the screen centre, with width and height halved by
            // integer division before the offsets are added.
            GUI.BeginGroup(new Rect(Screen.width / 2 + msGr_x, Screen.height / 2 + msGr_y, msGr_width, msGr_height));
            GUI.Box(new Rect(msBK_x, msBK_y, msBK_width, msBK_height), string.Empty);
            if (message1_flg) {
                GUI.Label(new Rect(ms11_x, ms11_y, ms11_width, ms11_height), deathToHome[lang_Set_No_copy], "QuestTextPopUp_White");
                GUI.Label(new Rect(ms12_x, ms12_y, ms12_width, ms12_height), teleportToHome[lang_Set_No_copy], "QuestTextPopUp_White");
            }

            if (message2_flg) {
                GUI.Label(new Rect(ms21_x, ms21_y, ms21_width, ms21_height), moneyAndBP[lang_Set_No_copy], "QuestTextPopUp_White");
                GUI.Label(new Rect(ms22_x, ms22_y, ms22_width, ms22_height), reducingTwoThirds[lang_Set_No_copy], "QuestTextPopUp_White");
            }

            GUI.EndGroup();
        }
    }
}
