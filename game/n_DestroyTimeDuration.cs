/*
 * Schedules its own GameObject for destruction duration seconds after Start, one second by
 * default; Delete removes it sooner.
 */
using UnityEngine;

[System.Serializable]
public class n_DestroyTimeDuration : MonoBehaviour {
	public	float duration;
	
	public n_DestroyTimeDuration () {
		duration = 1f;
	}
	
	public virtual void Start () {
		DeleteTime();
	}
	
	/// <summary>
	/// Changing duration after this call does not change the destroy that is already scheduled.
	/// </summary>
	public virtual void DeleteTime () {
		Object.Destroy (gameObject, duration);
	}
	
	public virtual void Delete () {
		Object.Destroy (gameObject);
	}
	
	public virtual void Main () {}
	
}
