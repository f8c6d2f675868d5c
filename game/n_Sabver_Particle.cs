/*
 * Destroys its own GameObject duration seconds after Start, so a spawned effect removes itself;
 * the default lifetime is one second.
 */
using System;
using UnityEngine;

#pragma warning disable 109

[Serializable]
public class n_Sabver_Particle : MonoBehaviour
{
	public float duration;

	public n_Sabver_Particle()
	{
		this.duration = 1f;
	}

	public virtual void Start()
	{
		this.Destroy();
	}

	public virtual void Destroy()
	{
		UnityEngine.Object.Destroy(((Component)this).gameObject, this.duration);
	}

	public virtual void Main()
	{
	}
}
