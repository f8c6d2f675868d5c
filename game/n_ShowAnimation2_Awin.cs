/*
 * On Start, gives this character's attack clips layers and loops its standby and run clips, then
 * restarts on BW_Idle. PlayerIdle cross-fades to BW_Idle over 0.2 seconds.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(アユィン)
[Serializable]
public class n_ShowAnimation2_Awin : MonoBehaviour
{

    public virtual void Start()
	{
		// Higher layers take priority in the legacy Animation system, so these attacks override
		// clips on lower layers while they play.
		animation["BW_Combo1"].layer = 23;
		animation["BW_Attack01"].layer = 26;
		animation["BW_Attack02"].layer = 27;
		animation["BW_RunAttack"].layer = 30;
		
		animation["BW_Attack_standy"].wrapMode = WrapMode.Loop;
		animation["BW_Run"].wrapMode = WrapMode.Loop;
		animation["BW_Run00"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("BW_Idle");
	}
	
	public virtual void PlayerIdle() {
		animation.CrossFade("BW_Idle",0.2f);
	}
	
	public virtual void PlayerDamaged() {
	}
	
	public virtual void PlayerDie() {
	}

}
