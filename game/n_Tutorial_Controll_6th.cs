/*
 * Shows the teleport-crystal tutorial page once. Start caches the page display component, the
 * page-6 data object and the current language index, then waits a second. It then checks the
 * one-time flag on the Player_Manage object. On the first visit it clears the flag and hands that
 * language's page to the display component, and it then destroys the page-6 data object once the
 * flag reads false. Language_Set_No_Change keeps the lookup index in step with later language
 * changes.
 */
using System.Collections;

using UnityEngine;



[System.Serializable]

public class

n_Tutorial_Controll_6th :
MonoBehaviour
{
    public n_Tutorial_Controll_Cnt		tutorial_Controll_Cnt_cash;
    public GameObject					page_DispChange_Prefab;
    public n_Page_DispChange			page_DispChange_cash;
    public GameObject					tutorial_Page_6_DB_Prefab;
    public n_Tutorial_6_DataBase		tutorial_6_DataBase_cash;
    /// <summary>
    /// Index into tutori6_DB, set from n_Language_Controll in Start and by Language_Set_No_Change,
    /// so it must stay within that array's length.
    /// </summary>
    private int							lang_Set_No_copy;


    public virtual
    void
    Language_Set_No_Change( int lang_Set_No )																// Set_LangNo
    {
        lang_Set_No_copy = lang_Set_No;																		// 別の言語に変更した際の言語Set_No
    }


    public virtual
    void
    Init_Lang_Set()																							// Ready_LangSet
    {
        lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Language_Controll ) )).lang_Set_No;	// 言語初期度設定（Start）
    }


    public virtual
    void
    Cash_PageDispChange()
    {
        page_DispChange_Prefab	= GameObject.FindGameObjectWithTag( "Page_DispChange" );
        page_DispChange_cash	= (n_Page_DispChange)page_DispChange_Prefab.GetComponent( typeof( n_Page_DispChange ) );
    }


    public virtual																							// Cash_TutorialPageDB
    void
    Cash_Page_DB()
    {
        // If no object carries the tag, both fields keep their inspector values, which Tuto_6th
        // and the destroy step in Start then use.
        if( GameObject.FindGameObjectWithTag( "Tutorial_Page_6_DB" ) ){
            tutorial_Page_6_DB_Prefab	= GameObject.FindGameObjectWithTag( "Tutorial_Page_6_DB" );
            tutorial_6_DataBase_cash	= (n_Tutorial_6_DataBase)tutorial_Page_6_DB_Prefab.GetComponent( typeof( n_Tutorial_6_DataBase ) );
        }
    }





    public virtual
    IEnumerator
    Start()
    {
        tutorial_Controll_Cnt_cash	= (n_Tutorial_Controll_Cnt)this.GetComponent( typeof( n_Tutorial_Controll_Cnt ) );						// Tutorial_ControllのCash
        Cash_PageDispChange();																													// PageDispChangeのCash
        Cash_Page_DB();																															// Cash_TutorialPageDB
        Init_Lang_Set();																														// 言語初期度設定（Start）
        yield return new WaitForSeconds( 1.0f );																								// ちょっと遅らせる

        GameObject					playerManage_cash				= GameObject.FindGameObjectWithTag( "Player_Manage" );
        n_Tutorial_PlayerManage		tutorial_PlayerManage_cash		= (n_Tutorial_PlayerManage)playerManage_cash.GetComponent( typeof( n_Tutorial_PlayerManage ) );			// プレイヤー管理用CharDBの取得

        if( tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal ){
            // The flag is cleared before the page is shown, so a later Start that finds the same
            // n_Tutorial_PlayerManage skips the page.
            tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal =	false;
            Tuto_6th();
        }

        if( !tutorial_PlayerManage_cash.tuto_6th_firstTeleportCrystal )	((n_DestroyGameObgect)tutorial_Page_6_DB_Prefab.GetComponent( typeof( n_DestroyGameObgect ) )).DestroyGameObject();		// チュートリアル終了で死にます
    }
    
    



    public virtual
    void
    Tuto_6th()
    {
        // Picks the teleportCrystal entry of the current language's record; e.g. lang_Set_No_copy
        // 1 reads tutori6_DB[1].teleportCrystal.
        page_DispChange_cash.PageInfo_Copy( tutorial_6_DataBase_cash.tutori6_DB[lang_Set_No_copy].teleportCrystal, 1 );
    }





    public virtual
    void
    Main()
    {}
}
