using UnityEngine;

/// <summary>
/// The main camera in battle stance: searchChange_flg, which n_ChangePlayerBattleMode sets with
/// the stance (n_SpringFollowCamera_normal follows outside it). It springs (damping) to distance
/// from and height above target, keeping its heading, and looks at it. While it holds no lock-on
/// it takes the nearest object tagged Enemy (enemiesLockOnNo_copy, enemyExistece_flg; the homing
/// bolts fly at it) and then swings behind the player to look past it at that enemy.
/// ReTake_Target, which Status sends when an enemy dies, drops the lock, so that the nearest enemy
/// left is taken next. Leaving battle stance drops it too. The shop, guild and page menus freeze
/// it with their flags.
/// </summary>
[System.Serializable]
public class SpringFollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float damping = 6.0f;
	public bool searchChange_flg;
	public bool enemyExistece_flg;
	public GameObject enemiesLockOnNo_copy;
	public bool shopGuildMenu_copy_flg;
	public bool shopEquipMenu_copy_flg;
	public bool shopItemMenu_copy_flg;
	public bool pageDisp_flg;

	/// <summary>
	/// Moves the camera a damped step toward distance along back (flattened; behind the target's
	/// facing when there is none) and height up from target, and turns it to look at target.
	/// </summary>
	public static void Follow (Transform camera, Transform target, Vector3 back, float distance, float height, float damping) {
		back.y = 0;
		if(back.sqrMagnitude < 0.01f) back = -target.forward;
		Vector3 wantedPosition = target.position + back.normalized * distance + Vector3.up * height;
		camera.position = camera.position + (wantedPosition - camera.position) * Mathf.Clamp01(damping * Time.deltaTime);
		camera.rotation = Quaternion.LookRotation(target.position - camera.position);
	}

	public virtual void LateUpdate () {
		if(!searchChange_flg){
			enemiesLockOnNo_copy = null;
			enemyExistece_flg = false;
			return;
		}
		if(shopGuildMenu_copy_flg || shopEquipMenu_copy_flg || shopItemMenu_copy_flg || pageDisp_flg || !target) return;
		if(!enemiesLockOnNo_copy) Search_Target();
		enemyExistece_flg = enemiesLockOnNo_copy;
		Follow(transform, target, enemyExistece_flg ? target.position - enemiesLockOnNo_copy.transform.position : transform.position - target.position, distance, height, damping);
	}

	/// <summary>Locks on the object tagged Enemy nearest to target, or on nothing.</summary>
	public virtual void Search_Target () {
		enemiesLockOnNo_copy = null;
		float nearest = float.MaxValue;
		foreach(GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")){
			float d = Vector3.Distance(enemy.transform.position, target.position);
			if(d < nearest){
				nearest = d;
				enemiesLockOnNo_copy = enemy;
			}
		}
	}

	public virtual void ReTake_Target () {
		enemiesLockOnNo_copy = null;
		enemyExistece_flg = false;
	}
}
