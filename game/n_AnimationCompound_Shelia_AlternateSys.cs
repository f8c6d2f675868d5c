/*
 * At start, sets hughip_00 to loop on layer 1, stops any playing clip and plays hughip_00.
 */
using System;
using UnityEngine;

[Serializable]
public class n_AnimationCompound_Shelia_AlternateSys : MonoBehaviour
{
	public virtual void Start()
	{
		animation["hughip_00"].layer = 1;
		animation["hughip_00"].wrapMode = WrapMode.Loop;
		animation.Stop();
		animation.Play("hughip_00");
	}

	public virtual void Main()
	{
	}
}
