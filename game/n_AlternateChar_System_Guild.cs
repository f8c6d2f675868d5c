/*
 * Chooses, once in Start, whether the main or sub character stays visible, and sets the matching
 * voice number and flag. It reads the player's character type, rolls 1 to 99 with the
 * upper-exclusive integer Random.Range, and runs exactly one of four branches. Each branch hides
 * either every main-tagged object or the first sub-tagged one. Reia players always keep the sub
 * character and Futaba players the main one; only for other types does the roll against th_MainSub
 * decide.
 */
using UnityEngine;



[System.Serializable]

public class
n_AlternateChar_System_Guild : MonoBehaviour
{
    n_CharInfo charInfo_cash;



    public int char_id_cp;					// メインキャラから確認するためのCharType
    public bool EqShopMain_flg;
    public bool EqShopSub_flg;

    public int voiceDB_No;

    public int rondom_No;
    /// <summary>
    /// For other types, a value of 60 keeps the sub character on rolls 1 to 59 and the main one on
    /// 60 to 99.
    /// </summary>
    public int th_MainSub;					// メイン・サブ振り分け



    public
    n_AlternateChar_System_Guild()
    {
        rondom_No = 1;
    }


	
    public virtual
    void
    Start()
    {
        charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_CharInfo ) );


        rondom_No = Random.Range( 1,100 );																				// 乱数

		// メインがサブになったり、サブがメインになったりを防ぐため
        bool _temp_flg = false;
        if( rondom_No < th_MainSub ){
            _temp_flg = false;
        }else{
            _temp_flg = true;
        }

        GameObject[] EqShopMain_Char = GameObject.FindGameObjectsWithTag( "EquipShop_MainChar" );

		int i=0;
		
        if( _temp_flg && charInfo_cash.charType == CharType.Reia )
        {
            for( ; i < EqShopMain_Char.Length ; i++ )
            {
                EqShopMain_Char[i].GetComponent<SkinnedMeshRenderer>().enabled = false;		// メインを非表示に
            }
			
            // 1 goes with the sub character staying visible, 0 with the main one.
            voiceDB_No = 1;
            EqShopSub_flg = true;
        }else if(  _temp_flg && charInfo_cash.charType != CharType.Reia )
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
