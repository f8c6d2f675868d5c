/*
 * Sets up the sub character's legacy Animation clips and gives n_AlternateChar_System_Home one
 * call per pose. The three looping idles share layer 1. The one-shot greet_00 and nod_01 are on
 * layer 2, so they play over the current loop.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Animation_Shelia_AlternateSys : MonoBehaviour
{
	/// <summary>
	/// Awake runs before the Start of other scripts in a loaded scene, so the clips are configured
	/// before Play_ methods are called.
	/// </summary>
	public virtual void Awake()
	{
		animation["hugshoulder_00"].layer = 1;
		animation["sit_00"].layer = 1;
		animation["hughip_00"].layer = 1;
		animation["greet_00"].layer = 2;
		animation["nod_01"].layer = 2;
		animation["hugshoulder_00"].wrapMode = WrapMode.Loop;
		animation["sit_00"].wrapMode = WrapMode.Loop;
		animation["hughip_00"].wrapMode = WrapMode.Loop;
		animation["greet_00"].wrapMode = WrapMode.Once;
		animation["nod_01"].wrapMode = WrapMode.Once;
		animation.Stop();
		animation.Play("hugshoulder_00");
	}

	public virtual void Play_AnimeStop()
	{
		animation.Stop();
	}

	/// <summary>
	/// Play's default mode stops the other clips on the same layer, so each of the three idles
	/// replaces the previous one.
	/// </summary>
	public virtual void Play_HomeDeskIdle()
	{
		animation.Play("hugshoulder_00");
	}

	public virtual void Play_SideIdle()
	{
		animation.Play("sit_00");
	}

	public virtual void Play_Compound()
	{
		animation.Play("hughip_00");
	}

	public virtual void PlayBow()
	{
		animation.CrossFade("greet_00", 0.2f);
	}

	public virtual void PlayGood()
	{
		animation.CrossFade("nod_01", 0.5f);
	}

	public virtual void Main()
	{
	}
}
