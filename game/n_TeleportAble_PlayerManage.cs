/*
 * Stores eight flags recording which teleport places the player may use.
 */
using UnityEngine;

[System.Serializable]
/// プレイヤーのテレポート使用フラグを管理する変数
public	class	n_TeleportAble_PlayerManage : MonoBehaviour
{
	//テレポート使用判定
	public bool[] telepotable_Place_flg = new bool[8];

	public	void	Main ()
	{
	
	}
}
