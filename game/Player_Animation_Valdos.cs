/*
 * Sets up a character's legacy Animation component for the VC clip set, and provides calls that
 * switch it to idle, damage or death. Start layers the clips from damage at 5, through sword draw
 * and put-away at 8 and 9 and the attacks and block attack from 21 to 30, up to death at 35. It
 * makes the action clips play once, then starts VC_Idle if it exists.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Valdos : MonoBehaviour {
	public virtual void  Start (){
		if(animation["VC_Damage"]) animation["VC_Damage"].layer = 5;
		// Sword draw and put-away get a layer but no wrap mode, so they keep the wrap mode of
		// their imported clips.
		if(animation["VC_DrawSword"]) animation["VC_DrawSword"].layer = 8;
		if(animation["VC_PutSword"]) animation["VC_PutSword"].layer = 9;
		if(animation["VC_Attack00"]) animation["VC_Attack00"].layer = 21;
		if(animation["VC_Attack01"]) animation["VC_Attack01"].layer = 22;
		if(animation["VC_Combo1_1"]) animation["VC_Combo1_1"].layer = 24;
		if(animation["VC_Combo1_2"]) animation["VC_Combo1_2"].layer = 27;
		if(animation["VC_BlockAttack"]) animation["VC_BlockAttack"].layer = 30;
		if(animation["VC_Death"]) animation["VC_Death"].layer = 35;
		
		if(animation["VC_Damage"]) animation["VC_Damage"].wrapMode = WrapMode.Once;
		if(animation["VC_Attack00"]) animation["VC_Attack00"].wrapMode = WrapMode.Once;
		animation["VC_Attack01"].wrapMode = WrapMode.Once;
		if(animation["VC_Combo1_1"]) animation["VC_Combo1_1"].wrapMode = WrapMode.Once;
		if(animation["VC_Combo1_2"]) animation["VC_Combo1_2"].wrapMode = WrapMode.Once;
		if(animation["VC_BlockAttack"]) animation["VC_BlockAttack"].wrapMode = WrapMode.Once;
		if(animation["VC_Death"]) animation["VC_Death"].wrapMode = WrapMode.Once;
		
		animation.Stop();
		if(animation["VC_Idle"]) animation.Play("VC_Idle");
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		animation.Play("VC_Idle");
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade("VC_Idle",0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("VC_Damage", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("VC_Death"); }
}
