/*
 * Holds the one-time tutorial flags that tutorial scripts read and clear. The constructor starts
 * every stage flag true, meaning the stage has not yet been shown, while judge_ReTutorial_1st_flg
 * keeps the default false. n_Tutorial_Controll_6th, for example, shows its page only while
 * tuto_6th_firstTeleportCrystal is true and then sets it false.
 */
using UnityEngine;



[System.Serializable]

public class

n_Tutorial_PlayerManage :																		// チュートリアル管理用
MonoBehaviour
{
    public bool judge_ReTutorial_1st_flg;					// 再チュートリアル判定用
    public bool tuto_2nd_1_gotoHomeArea_flg;				// 1st_2 1回限り
    public bool tuto_2nd_2_firstHomeArea_In_flg;			// 1st_3 1回限り
    public bool tuto_3rd_1_firstHomeArea_Exit_flg;			// 2nd_1 1回限り
    public bool tuto_3rd_2_middleWay_Guild_flg;				// 2nd_2 1回限り
    public bool tuto_3rd_3_firstGuild_flg;					// 2nd_3 1回限り
    public bool tuto_4th_firstGuild_Exit_flg;				// 3rd_1 1回限り
    public bool tute_5th_firstField_In_flg;					// 4th_1 1回限り
    public bool tuto_6th_firstTeleportCrystal;				// TELE   1回限り
    public bool tuto_7th_ReVisit_MelviaTown_flg;			// 再訪1  1回限り
    public bool tuto_8th_Aft7th_HomeArea_flg;				// 再訪2  1回限り



    /// <summary>
    /// These are defaults only; values serialized on the component in a scene replace them when it
    /// loads.
    /// </summary>
    public 
    n_Tutorial_PlayerManage()
    {
        tuto_2nd_1_gotoHomeArea_flg = true;
        tuto_2nd_2_firstHomeArea_In_flg = true;
        tuto_3rd_1_firstHomeArea_Exit_flg = true;
        tuto_3rd_2_middleWay_Guild_flg = true;
        tuto_3rd_3_firstGuild_flg = true;
        tuto_4th_firstGuild_Exit_flg = true;
        tute_5th_firstField_In_flg = true;
        tuto_6th_firstTeleportCrystal = true;
        tuto_7th_ReVisit_MelviaTown_flg = true;
        tuto_8th_Aft7th_HomeArea_flg = true;
    }



    public virtual
    void
    Main()
    {}
}
