/*
 * Makes eight of this character's VC clips loop on Start: standby, two attacks, two combo parts,
 * idle, avoid and run. It then stops playback and starts VC_Idle.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(バルドス)
[Serializable]
public class n_ShowAnimation8_Valdos : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["VC_ATK_Standy"].wrapMode = WrapMode.Loop;
		animation["VC_Attack00"].wrapMode = WrapMode.Loop;
		animation["VC_Attack01"].wrapMode = WrapMode.Loop;
		animation["VC_Combo1_1"].wrapMode = WrapMode.Loop;
		animation["VC_Combo1_2"].wrapMode = WrapMode.Loop;
		animation["VC_Idle"].wrapMode = WrapMode.Loop;
		animation["VC_L_Avoid"].wrapMode = WrapMode.Loop;
		animation["VC_Run01"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("VC_Idle");
	}
}
