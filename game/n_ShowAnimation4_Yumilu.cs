/*
 * Loops seven kick, pose, salute and sit clips on Start and opens on hugshoulder_00. PlayerIdle
 * returns to that clip over 0.2 seconds, and PlayerDamaged plays f01_damage_21.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(ユミル)
[Serializable]
public class n_ShowAnimation4_Yumilu : MonoBehaviour
{
   
    public virtual void Start()
	{
		animation["f01_kick_21_p"].wrapMode = WrapMode.Loop;
		animation["f01_kick_25"].wrapMode = WrapMode.Loop;
		animation["f01_pose_00"].wrapMode = WrapMode.Loop;
		animation["f01_pose_02"].wrapMode = WrapMode.Loop;
		animation["f01_salute_01"].wrapMode = WrapMode.Loop;
		animation["f01_sit_03"].wrapMode = WrapMode.Loop;
		animation["f01_sit_04"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
        animation.Play("hugshoulder_00");
	}
	
	public virtual void PlayerIdle() {
        animation.CrossFade("hugshoulder_00", 0.2f);
	}
	
	public virtual void PlayerDamaged() {
		animation.CrossFade("f01_damage_21",0.2f);
	}
	
	public virtual void PlayerDie() {
		// With no fade length given, CrossFade uses its default of 0.3 seconds.
		animation.CrossFade("f01_idle_11");
	}
}
