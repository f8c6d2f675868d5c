/*
 * Rebuilds the player as the tutorial character when a new game starts. Start caches the character
 * database and the Player_Manage object, which Tutorial_StartReady_1st needs, so Start must run
 * first. The coroutine clears the current charge data and spawns the char_DB[3] model at the
 * player's pose. After a short wait it re-points both follow cameras and the attack trigger at the
 * Player-tagged object, then sets dress, status, camera and database values from that same entry.
 * It waits again, wires the voice databases and has five components recache their voice data.
 */
using System.Collections;

using UnityEngine;



[System.Serializable]

public class

n_Tutorial_Start_1st :
MonoBehaviour
{
    public n_CharDB	charDB_cash;
    public CharType	L_CharType;

    /// <summary>
    /// Found by tag in Start and used by the coroutine for the dress, inventory, mystic and status
    /// components.
    /// </summary>
    GameObject		player_Manage_cash;



    public virtual
    void
    Start()
    {
        charDB_cash = (n_CharDB)GameObject.FindGameObjectWithTag( "CharDB" ).GetComponent( typeof( n_CharDB ) );

        player_Manage_cash				=	GameObject.FindGameObjectWithTag( "Player_Manage" );
    }





    public virtual
    IEnumerator
    Tutorial_StartReady_1st()
    {
        // The pose is read before CharChage_Delete runs, and the new model is created with that
        // position and rotation.
        Transform tempPlayerTransform = (Transform)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( Transform ) );

        		// チャージシステムでモデルは入れ替えられているので、消してから再度読み込む。
        ((n_CharInfo)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_CharInfo ) )).CharChage_Delete();			// チャージデータ消去

        // The new instance is not kept; everything below reaches the player through fresh Player
        // tag lookups.
        Instantiate( charDB_cash.char_DB[3].charModel,																				// コピーした位置にインスタンス化
                     tempPlayerTransform.position,
                     tempPlayerTransform.rotation	);
		
		// Everything below, including the Player lookups for the two camera targets, runs 0.04
		// seconds after the model is created.
		yield return new WaitForSeconds( 0.04f );


        // コピーしているぽいのでCameraのTargetを取り直し
		((n_NewGame_Menu_1st)GameObject.FindGameObjectWithTag( "NewGame_Controll" ).GetComponent( typeof( n_NewGame_Menu_1st ) )).Init_AllData();
        ((SpringFollowCamera)			GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( SpringFollowCamera ) ))				.target = (Transform)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( Transform ) );
        ((n_SpringFollowCamera_normal)	GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( n_SpringFollowCamera_normal ) )).target = (Transform)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( Transform ) );

        ((n_AttackTrigger)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) )).mysticDataBase = (n_Mystic_DataBase)((n_MysticSystem)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_MysticSystem ) )).mysticDataBase_Prefab.GetComponent( typeof( n_Mystic_DataBase ) );		// 魔術系DBのキャッシュ


        // チュートリアルセッティング

        ((n_DressChangeSystem)player_Manage_cash.GetComponent( typeof( n_DressChangeSystem ) )).display2DTexture_id				= 6;				// 初期BGは社務所から開始
        ((n_DressChangeSystem)player_Manage_cash.GetComponent( typeof( n_DressChangeSystem ) )).display2DTexture_id_ModelYousoNo	= 3;				// 2D立ち絵初期値を三年時に

        ((n_DressChangeSystem)player_Manage_cash.GetComponent( typeof( n_DressChangeSystem ) )).StyleSelectButton_Set( charDB_cash.char_DB[3].selectStyle_flgNo );						// 和洋選択

        // ステitusを変更
        n_Player_Status_Manage player_Status_Manage_cash	= (n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ));			// プレイヤー管理用CharDBの取得

        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).hitPoint 		= player_Status_Manage_cash.hitPoint * player_Status_Manage_cash.base_maxHitPoint / player_Status_Manage_cash.maxHitPoint;	// cpで消されるのでまず戻し
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).maxHitPoint		= player_Status_Manage_cash.base_maxHitPoint;
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).magicPoint	= player_Status_Manage_cash.magicPoint * player_Status_Manage_cash.base_maxMagicPoint / player_Status_Manage_cash.maxMagicPoint;	// cpで消されるのでまず戻し
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).maxMagicPoint	= player_Status_Manage_cash.base_maxMagicPoint;

        // The block above scaled hitPoint back to the base maximum, dividing by the old
        // maxHitPoint before resetting it, so the old maximum must not be zero. Every lookup there
        // and player_Status_Manage_cash name the same component. HP then scales to the character's
        // maximum: base 100, old max 150 and HP 75 give 75*100/150 = 50. With coefficientHP 0.25
        // the new maximum is 125, and HP is truncated from 62.5 to 62.
        float	temp_maxHitPoint	= player_Status_Manage_cash.base_maxHitPoint * ( 1 + charDB_cash.char_DB[3].coefficientHP );
        // MP takes an additive correction instead: base 50 with correctMaxMagicPoint 10 gives a
        // maximum of 60, and current MP is multiplied by 60/50 with no int cast.
        float	temp_maxMagicPoint	= player_Status_Manage_cash.base_maxMagicPoint + charDB_cash.char_DB[3].correctMaxMagicPoint;

        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).hitPoint 		= (int)(player_Status_Manage_cash.hitPoint * temp_maxHitPoint / player_Status_Manage_cash.base_maxHitPoint);
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).magicPoint	= player_Status_Manage_cash.magicPoint * temp_maxMagicPoint / player_Status_Manage_cash.base_maxMagicPoint;			// HPとMp調整
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).maxHitPoint		= (int)temp_maxHitPoint;
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).maxMagicPoint	= temp_maxMagicPoint;

        		// カメラの高さと距離関連
        ((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( n_SpringFollowCamera_normal ) )).distance	= charDB_cash.char_DB[3].correctDistance_nor;
        ((n_SpringFollowCamera_normal)GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( n_SpringFollowCamera_normal ) )).height	= charDB_cash.char_DB[3].correctHeight_nor;
        ((SpringFollowCamera)         GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( SpringFollowCamera ) )).distance			= charDB_cash.char_DB[3].correctDistance_bat;
        ((SpringFollowCamera)          GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( SpringFollowCamera ) )).height				= charDB_cash.char_DB[3].correctHeight_bat;

        ((n_Inventory_Equip)player_Manage_cash.GetComponent( typeof( n_Inventory_Equip ) )).SetValueEquip();																// 一応インスペクタからへんな数値が入ってきたときに備え
        ((n_DressChangeSystem)player_Manage_cash.GetComponent( typeof( n_DressChangeSystem ) )).Cash_CharDB();
        ((n_MysticSystem)player_Manage_cash.GetComponent( typeof( n_MysticSystem ) )).Cash_SaberMaterial_DB();
        ((n_Player_Status_Manage)player_Manage_cash.GetComponent( typeof( n_Player_Status_Manage ) )).Cash_CharDB();
		


		// The second wait separates the status and database caching above from the voice setup
		// below.
		yield return new WaitForSeconds( 0.02f );

        // The voice databases are assigned before the five VoiceData_Cash calls that follow.
        SelectVoice_SetDB_NewSetting();
        ((n_AttackTrigger)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_AttackTrigger ) )).VoiceData_Cash();
        ((ThirdPersonController)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( ThirdPersonController ) )).VoiceData_Cash();
        ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ) )).VoiceData_Cash();
        ((n_ChangePlayerBattleMode)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_ChangePlayerBattleMode ) )).VoiceData_Cash();
        ((n_ThirdPersonController_normal)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( n_ThirdPersonController_normal ) )).VoiceData_Cash();
    }





	/// <summary>
	/// Points the player voice system at the attack and magic voice objects and their components,
	/// each found by tag; every tag must exist, since FindGameObjectWithTag returns null when none
	/// matches.
	/// </summary>
	public virtual
	void
	SelectVoice_SetDB_NewSetting()
	{
	    n_VoiceSystem_Player	n_VoiceSystem_Player_cash = null;
	    n_VoiceSystem_Player_cash	= (n_VoiceSystem_Player)GameObject.FindGameObjectWithTag( "VoiceSystem_Player" ).GetComponent( typeof( n_VoiceSystem_Player ) );
		
	    // プレイヤー攻撃音声系（Init_Select_Generic_DB）
	    n_VoiceSystem_Player_cash.cuPlayer_AthVoiceDB_Prefab			= GameObject.FindGameObjectWithTag( "AtkVoice_Prefab" );
	    n_VoiceSystem_Player_cash.player_AtkVoice_DB_cash				= (n_Player_AtkVoice_DB)n_VoiceSystem_Player_cash.cuPlayer_AthVoiceDB_Prefab.GetComponent( typeof( n_Player_AtkVoice_DB ) );
		
	    // プレイヤー魔法音声系（SelectGnericVoiceDB_MgVoice）
	    n_VoiceSystem_Player_cash.cuPlayer_MgVoiceDB_Prefab				= GameObject.FindGameObjectWithTag( "MgVoice_Prefab" );
	    // As with the attack pair, the object field is set first and the component is read from
	    // it.
	    n_VoiceSystem_Player_cash.player_MgVoice_DB_cash				= (n_Player_MgVoice_DB)n_VoiceSystem_Player_cash.cuPlayer_MgVoiceDB_Prefab.GetComponent( typeof( n_Player_MgVoice_DB ) );
		
	}





    public virtual
    void
    Main()
    {}
}
