/*
 * Chooses, once in Start, which of two shop characters stays visible and which voice set goes with
 * it. It caches the player's n_CharInfo and the shop camera objects, then rolls a number against
 * th_MainSub. Exactly one of four branches then runs: it disables the renderer of the other
 * character and sets voiceDB_No and one flag for other code to read. Mito players always keep the
 * sub character and Futaba players the main one; the roll only decides for other types.
 */
using UnityEngine;



[System.Serializable]

public class
n_AlternateChar_System_EquipShop : MonoBehaviour
{
    n_CharInfo charInfo_cash;
    Transform Armor_Compound_Shop_Boy_Tr_cash;
    GameObject Armor_Compound_Shop_Boy_Camera_cash;



    public int char_id_cp;					// メインキャラから確認するためのCharType
    /// <summary>
    /// Start sets exactly one of this and EqShopSub_flg to true and never sets either back to
    /// false.
    /// </summary>
    public bool EqShopMain_flg;
    public bool EqShopSub_flg;

    /// <summary>
    /// 0 when the main character stays visible, 1 when the sub character does.
    /// </summary>
    public int voiceDB_No;

    public int rondom_No;
    /// <summary>
    /// For types other than Mito and Futaba, rolls below this value keep the sub character; e.g. 30
    /// does so on 29 of the 99 possible rolls.
    /// </summary>
    public int th_MainSub;					// メイン・サブ振り分け



    Transform EquipShopCamera_Tr_cash;		// カメラが行き場を失うのを防ぐため



    public
    n_AlternateChar_System_EquipShop()
    {
        rondom_No = 1;
    }


	
    public virtual
    void
    Start()
    {
        charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_CharInfo ) );

        Armor_Compound_Shop_Boy_Tr_cash = (Transform)GameObject.FindGameObjectWithTag( "Armor_Compound_Shop_Boy" ).GetComponent( typeof( Transform ) );
        Armor_Compound_Shop_Boy_Camera_cash = GameObject.FindGameObjectWithTag( "Armor_Compound_Shop_Boy_Camera" );
        EquipShopCamera_Tr_cash = (Transform)Armor_Compound_Shop_Boy_Camera_cash.GetComponent( typeof( Transform ) );	// カメラのトランスフォーム取得


        // Integer Random.Range excludes its upper bound, so the roll is 1 to 99.
        rondom_No = Random.Range( 1,100 );																				// 乱数

		// メインがサブになったり、サブがメインになったりを防ぐため
        bool _temp_flg = false;
        if( rondom_No < th_MainSub ){
            _temp_flg = false;
        }else{
            _temp_flg = true;
        }

        // Every main-tagged object is hidden, but only the first sub-tagged object found.
        GameObject[] EqShopMain_Char = GameObject.FindGameObjectsWithTag( "EquipShop_MainChar" );

		int i=0;
		
		
        bool tempflg = _temp_flg && charInfo_cash.charType == CharType.Mito;
        if(  tempflg )
        {
            for( ; i < EqShopMain_Char.Length ; i++ )
            {
                EqShopMain_Char[i].GetComponent<SkinnedMeshRenderer>().enabled = false;		// メインを非表示に
            }
			
            voiceDB_No = 1;
            EqShopSub_flg = true;
        }else if(  _temp_flg && charInfo_cash.charType != CharType.Mito )
        {
            GameObject.FindGameObjectWithTag( "EquipShop_SubChar" ).GetComponent<SkinnedMeshRenderer>().enabled = false;		// サブを非表示に
			
            voiceDB_No = 0;
            EqShopMain_flg = true;


        }else if(  _temp_flg == false && charInfo_cash.charType == CharType.Futaba )
        {
            GameObject.FindGameObjectWithTag( "EquipShop_SubChar" ).GetComponent<SkinnedMeshRenderer>().enabled = false;		// サブを非表示に
			
            voiceDB_No = 0;
            EqShopMain_flg = true;
        }else if(  _temp_flg == false && charInfo_cash.charType != CharType.Futaba )
        {

            for( ; i < EqShopMain_Char.Length ; i++ )
            {
                EqShopMain_Char[i].GetComponent<SkinnedMeshRenderer>().enabled = false;		// メインを非表示に

            }
			
            voiceDB_No = 1;
            EqShopSub_flg = true;
        }
    }





    public virtual
    void
    Main()
    {}
}
