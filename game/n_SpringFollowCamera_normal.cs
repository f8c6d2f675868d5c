using UnityEngine;

/// <summary>
/// The main camera outside battle stance (the SpringFollowCamera beside it follows while its
/// searchChange_flg is set): springs to distance from and height above target, keeping its
/// heading (behind the target's facing where a spawn point puts it), and looks at it.
/// </summary>
[System.Serializable]
public class n_SpringFollowCamera_normal : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float damping = 6.0f;

	private SpringFollowCamera springFollowCamera_cash;

	public virtual void Awake () {
		springFollowCamera_cash = (SpringFollowCamera)GetComponent(typeof(SpringFollowCamera));
	}

	public virtual void LateUpdate () {
		if(!target || springFollowCamera_cash && springFollowCamera_cash.searchChange_flg) return;
		SpringFollowCamera.Follow(transform, target, transform.position - target.position, distance, height, damping);
	}
}
