/*
 * Sets up the legacy Animation component for a character whose idle pose is crossarms_00, and
 * provides calls that switch it to idle, damage or knockdown. Start layers the attack, damage and
 * knockdown clips and sets them to play once. It then stops everything without starting an idle,
 * so nothing plays until one of these methods is called.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Taichi : MonoBehaviour {
	public virtual void  Start (){
		if(animation["damage_20"]) animation["damage_20"].layer = 5;
		if(animation["punch_21"]) animation["punch_21"].layer = 26;
		if(animation["punch_22"]) animation["punch_22"].layer = 29;
		if(animation["kick_21"]) animation["kick_21"].layer = 31;
		if(animation["kick_25"]) animation["kick_25"].layer = 32;
		if(animation["f02_kick_24"]) animation["f02_kick_24"].layer = 35;
		if(animation["down_22"]) animation["down_22"].layer = 45;
		
		if(animation["damage_20"]) animation["damage_20"].wrapMode = WrapMode.Once;
		if(animation["punch_21"]) animation["punch_21"].wrapMode = WrapMode.Once;
		if(animation["punch_22"]) animation["punch_22"].wrapMode = WrapMode.Once;
		if(animation["kick_21"]) animation["kick_21"].wrapMode = WrapMode.Once;
		if(animation["kick_25"]) animation["kick_25"].wrapMode = WrapMode.Once;
		if(animation["f02_kick_24"]) animation["f02_kick_24"].wrapMode = WrapMode.Once;
		if(animation["sprint_00"]) animation["sprint_00"].wrapMode = WrapMode.Once;
		if(animation["down_22"]) animation["down_22"].wrapMode = WrapMode.Once;
		
		animation.Stop();
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		// After Stop, the cross-fade blends crossarms_00 in over 0.2 seconds from no active clip.
		animation.CrossFade("crossarms_00",0.2f);
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("crossarms_00", 0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("damage_20", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("down_22"); }
}
