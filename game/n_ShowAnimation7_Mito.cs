/*
 * Marks eight of this character's VB clips, including attacks, standby, combo, avoid and runs, as
 * looping on Start. It then stops playback and starts VB_Idle. No other methods are defined.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(ミト)
[Serializable]
public class n_ShowAnimation7_Mito : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["VB_Attack01"].wrapMode = WrapMode.Loop;
		animation["VB_Attack02"].wrapMode = WrapMode.Loop;
		animation["VB_Attackstandy"].wrapMode = WrapMode.Loop;
		animation["VB_Combo"].wrapMode = WrapMode.Loop;
		animation["VB_Idle"].wrapMode = WrapMode.Loop;
		animation["VB_L_Avoid"].wrapMode = WrapMode.Loop;
		animation["VB_RunAttack"].wrapMode = WrapMode.Loop;
		animation["VB_Run01"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("VB_Idle");
	}
}
