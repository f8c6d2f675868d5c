/*
 * Spins its object about axis at rotateSpeed degrees per second, scaled by frame time so speed
 * ignores frame rate.
 */
using System;
using UnityEngine;

#pragma warning disable 109

[Serializable]
public class n_RotateObject : MonoBehaviour
{
	public Vector3 axis;

	public float rotateSpeed;

	public n_RotateObject()
	{
		this.axis = Vector3.up;
		this.rotateSpeed = 90f;
	}

	public virtual void Update()
	{
		((Component)this).transform.Rotate(this.axis * this.rotateSpeed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
