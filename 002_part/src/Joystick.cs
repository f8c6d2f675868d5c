using UnityEngine;

/// <summary>
/// The on-screen joystick (tag SingleJoystick). Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public bool shopGuildMenu_copy_flg;
	public bool shopEquipMenu_copy_flg;
	public bool shopItemMenu_copy_flg;
}
