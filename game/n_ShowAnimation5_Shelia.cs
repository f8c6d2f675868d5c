/*
 * Loops seven clips on Start and opens on hugshoulder_00. PlayerDamaged cross-fades to
 * f01_damage_21, and PlayerDie cross-fades to idle_10 over the default 0.3 seconds.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(シェリア)
[Serializable]
public class n_ShowAnimation5_Shelia : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["kick_25"].wrapMode = WrapMode.Loop;
		animation["pose_00"].wrapMode = WrapMode.Loop;
		animation["pose_02"].wrapMode = WrapMode.Loop;
		animation["salute_01"].wrapMode = WrapMode.Loop;
		animation["sit_02"].wrapMode = WrapMode.Loop;
		animation["sit_03"].wrapMode = WrapMode.Loop;
		animation["sit_04"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("hugshoulder_00");
	}
	
	public virtual void PlayerIdle() {
		// This goes to f01_idle_11, not to the hugshoulder_00 clip that Start played.
		animation.CrossFade("f01_idle_11",0.2f);
	}
	
	public virtual void PlayerDamaged() {
		animation.CrossFade("f01_damage_21",0.2f);
	}
	
	public virtual void PlayerDie() {
		animation.CrossFade("idle_10");
		
	}
}
