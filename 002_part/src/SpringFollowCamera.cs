using UnityEngine;

/// <summary>
/// The main camera's follow and lock-on in battle mode. Only what other classes use is declared
/// here; Status sends it ReTake_Target by message.
/// </summary>
[System.Serializable]
public class SpringFollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public bool searchChange_flg;
	public bool enemyExistece_flg;
	public GameObject enemiesLockOnNo_copy;
	public bool shopGuildMenu_copy_flg;
	public bool shopEquipMenu_copy_flg;
	public bool shopItemMenu_copy_flg;
	public bool pageDisp_flg;

	public virtual void ReTake_Target()
	{
	}
}
