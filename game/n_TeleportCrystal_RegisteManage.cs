/*
 * On start, finds the object tagged Player_Manage, takes its flag-array component and sets the
 * flag at this crystal's type index to true, marking that teleport place as usable; a flag already
 * set is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class n_TeleportCrystal_RegisteManage : MonoBehaviour 
{
	public GameObject player_Manage_cash;
	//プレイヤーのテレポート使用判定
	public n_TeleportAble_PlayerManage teleportAble_PlayerManage_cash;
	//テレポーターの種類
	public TeleportArea_TYPE teleportCrystal_No;


	// Use this for initialization
	public void Start () {
	
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		// The type value, cast to int, indexes the flag array, so it must fall inside that array's
		// length.
		teleportAble_PlayerManage_cash = player_Manage_cash.GetComponent(typeof(n_TeleportAble_PlayerManage)) as n_TeleportAble_PlayerManage;
		//プレイヤーマネージャでテレポーター番目のフラグをオンにする
		if(teleportAble_PlayerManage_cash.telepotable_Place_flg[(int)teleportCrystal_No]==false)
			teleportAble_PlayerManage_cash.telepotable_Place_flg[(int)teleportCrystal_No] = true;
			
	}


	public void Main () {
	
	}

}
