/*
 * On Start, puts four attack clips on layers 26, 27, 28 and 30 and makes three standby and run
 * clips loop. It then stops playback and starts BG_Idle. PlayerIdle cross-fades back to BG_Idle
 * over 0.2 seconds, while the damage and death hooks do nothing.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(リフィア)
[Serializable]
public class n_ShowAnimation1_Rifia : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["BG_Attack00"].layer = 26;
		animation["BG_Attack01"].layer = 27;
		animation["BG_ComboAttack"].layer = 28;
		animation["BG_RunAttack"].layer = 30;
		
		animation["BG_AttackStandy"].wrapMode = WrapMode.Loop;
		animation["BG_Run"].wrapMode = WrapMode.Loop;
		animation["BG_Run00"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("BG_Idle");
	}
	
	public virtual void PlayerIdle() {
		animation.CrossFade("BG_Idle",0.2f);
	}
	
	public virtual void PlayerDamaged() {
	}
	
	public virtual void PlayerDie() {
	}
}
