/*
 * Configures another character's legacy Animation clips. hugshoulder_00 is required and loops as
 * the idle. f01_greet_00 and f01_nod_01 are set to layer 2 and to play once, but only if they
 * exist. Their presence is tested through AnimationState's bool conversion.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Animation_Yumiru_AlternateSys : MonoBehaviour
{
	public virtual void Start()
	{
		animation["hugshoulder_00"].layer = 1;
		if ((bool) animation["f01_greet_00"])
		{
			animation["f01_greet_00"].layer = 2;
		}
		if ((bool) animation["f01_nod_01"])
		{
			animation["f01_nod_01"].layer = 2;
		}
		if ((bool) animation["f01_greet_00"])
		{
			animation["f01_greet_00"].wrapMode = WrapMode.Once;
		}
		if ((bool) animation["f01_nod_01"])
		{
			animation["f01_nod_01"].wrapMode = WrapMode.Once;
		}
		animation.Stop();
		animation.Play("hugshoulder_00");
	}

	public virtual void PlayerIdle()
	{
		animation.CrossFade("hugshoulder_00", 0.2f);
	}

	/// <summary>
	/// f01_damage_21 and f01_idle_11 get no setup here, so they keep their default layer and wrap
	/// mode; CrossFade without a length fades over 0.3 seconds.
	/// </summary>
	public virtual void PlayerDamaged()
	{
		animation.CrossFade("f01_damage_21", 0.2f);
	}

	public virtual void PlayerDie()
	{
		animation.CrossFade("f01_idle_11");
	}

	public virtual void PlayBow()
	{
		animation.Play("f01_greet_00");
	}

	public virtual void PlayGood()
	{
		animation.Play("f01_nod_01");
	}

	public virtual void Main()
	{
	}
}
