using UnityEngine;

/// <summary>
/// The player's movement in battle mode. Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class ThirdPersonController : MonoBehaviour
{
	public Vector3 moveDirection;
	public Vector3 copyMovement;
	public bool isControllable;
	public bool fDashAttack_flg;
	public bool guildShopMenuMain_copy_flg;
	public bool notReact_flg;
	public bool pageDisp_flg;
	public int SE_FootSt_No;

	public virtual void VoiceData_Cash()
	{
	}
}
