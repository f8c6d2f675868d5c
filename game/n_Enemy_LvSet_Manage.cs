using UnityEngine;

/// <summary>
/// The enemy strength setting the player chose, kept on Player_Manage, and the prefab that holds
/// n_Enemy_LvSet_DB.
/// </summary>
[System.Serializable]
public class n_Enemy_LvSet_Manage : MonoBehaviour
{
	public ENEMY_LV_SYSTEM enemy_LvSet;
	public GameObject Enemy_LvSet_DataBase_Prefab;
}
