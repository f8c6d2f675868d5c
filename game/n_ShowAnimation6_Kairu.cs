/*
 * Sets eight of this character's clips, covering standing, sitting, kicking, reaching, thinking
 * and punching, to loop when Start runs. It then stops any current playback and begins
 * crossarms_00. It defines no Player hooks.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(カイル)
[Serializable]
public class n_ShowAnimation6_Kairu : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["crossarms_00"].wrapMode = WrapMode.Loop;
		animation["idle_00"].wrapMode = WrapMode.Loop;
		animation["sit_05"].wrapMode = WrapMode.Loop;
		animation["idle_20"].wrapMode = WrapMode.Loop;
		animation["kick_25"].wrapMode = WrapMode.Loop;
		animation["reachout_00"].wrapMode = WrapMode.Loop;
		animation["thinking_00"].wrapMode = WrapMode.Loop;
		animation["punch_21"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("crossarms_00");
	}
}
