using UnityEngine;

/// <summary>
/// The player's movement outside battle mode. Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class n_ThirdPersonController_normal : MonoBehaviour
{
	public Vector3 moveDirection;
	public bool guildShopMenuMain_copy_flg;
	public bool equipShopMenuMain_copy_flg;
	public bool shopItemMenu_copy_flg;
	public bool pageDisp_flg;
	public int SE_FootSt_No;

	public virtual void VoiceData_Cash()
	{
	}
}
