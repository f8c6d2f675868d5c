using UnityEngine;

/// <summary>
/// The player's attack input and attack stats. Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class n_AttackTrigger : MonoBehaviour
{
	public int str;
	public int matk;
	public int c;
	public int currentMystic_id_copy;
	public int[] availableMagic_Lv;
	public n_Mystic_DataBase mysticDataBase;
	public bool notReact_flg;
	public bool not_AtkBtn_flg;
	public bool pageDisp_flg;

	public virtual void Flinch(Vector3 direction)
	{
	}

	public virtual void VoiceData_Cash()
	{
	}
}
