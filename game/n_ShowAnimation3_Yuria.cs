/*
 * Loops seven pose, sit, kick and salute clips on Start, then stops playback and starts
 * f02_idle_00. The three Player hooks are empty.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(ユリア)
[Serializable]
public class n_ShowAnimation3_Yuria : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["f02_kick_24"].wrapMode = WrapMode.Loop;
		animation["f02_salute_01"].wrapMode = WrapMode.Loop;
		animation["f02_pose_00"].wrapMode = WrapMode.Loop;
		animation["f02_pose_02"].wrapMode = WrapMode.Loop;
		animation["f02_sit_02"].wrapMode = WrapMode.Loop;
		animation["f02_sit_03"].wrapMode = WrapMode.Loop;
		animation["f02_sit_04"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		// f02_idle_00 is not among the clips set to loop above, so it keeps the wrap mode its
		// state already has.
		animation.Play ("f02_idle_00");
	}
	
	public virtual void PlayerIdle() {
	}
	
	public virtual void PlayerDamaged() {
	}
	
	public virtual void PlayerDie() {
	}
}
