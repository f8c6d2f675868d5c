/*
 * Lets other code destroy this GameObject either at once or after a delay.
 */
using UnityEngine;


[System.Serializable]
public class n_DestroyGameObgect : MonoBehaviour {
	
	public n_DestroyGameObgect () {
	}
	
	public virtual void DestroyGameObject () {
		Object.Destroy(gameObject);
	}
	
	/// <summary>
	/// The delay is given in seconds.
	/// </summary>
	public virtual void DestroyGameObject ( float time) {
		Object.Destroy(gameObject , time);
	}
	
	public virtual void Main () {}
}
