using UnityEngine;

/// <summary>
/// Enemy stats for one ENEMY_LV_SYSTEM setting, a row of n_Enemy_LvSet_DB.
/// </summary>
[System.Serializable]
public class ENEMY_LVSET
{
	//Set Max Health
	public float set_maxHealth;
	//Set Attack
	public int set_atk;
	//Set Defense
	public int set_def;
	//Set Magical Attak
	public int set_matk;
	//Set Magical Defense
	public int set_mdef;
	//Set Exp Gain
	public int set_expGain;
	//Set MysticExp Gain
	public int set_mysticExpGain;
	//Set Cash of the dropped money
	public int set_baseCash;
}
