using UnityEngine;

/// <summary>
/// Teleporter of an area. The value indexes n_TeleportAble_PlayerManage.telepotable_Place_flg and
/// n_Teleport_DataBase.teleportAreaData, both 8 long; Area_0 is the one a new game unlocks.
/// </summary>
[System.Serializable]
public enum TeleportArea_TYPE
{
	Area_0,
	Area_1,
	Area_2,
	Area_3,
	Area_4,
	Area_5,
	Area_6,
	Area_7}
;
