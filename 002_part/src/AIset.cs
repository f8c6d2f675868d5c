using UnityEngine;

/// <summary>
/// AI of a normal enemy. Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class AIset : MonoBehaviour
{
	public bool dead_flg_copy;

	public virtual void Flinch(Vector3 direction)
	{
	}

	public virtual void Slam(Vector3 direction) { Flinch(direction); }
}
