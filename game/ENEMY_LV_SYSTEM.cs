using UnityEngine;

/// <summary>
/// Enemy strength setting. Status uses the value as the row of n_Enemy_LvSet_DB, so NORMAL is 0
/// and the harder settings follow as rows 1 to 6.
/// </summary>
[System.Serializable]
public enum ENEMY_LV_SYSTEM
{
	NORMAL,
	HARD_Lv1,
	HARD_Lv2,
	HARD_Lv3,
	EXPERT_Lv1,
	EXPERT_Lv2,
	EXPERT_Lv3}
;
