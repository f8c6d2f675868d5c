/*
 * Sets up a character's legacy Animation component for the VG clip set, and provides calls that
 * switch it to idle, damage or death. Start puts damage lowest at layer 5, hammer draw and
 * put-away at 8 and 9, attacks and the skill from 21 to 30, and death on top at 35. A clip on a
 * higher layer overrides any lower one playing alongside it.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Reia : MonoBehaviour {
	public virtual void  Start (){
		if(animation["VG_Damage"]) animation["VG_Damage"].layer = 5;
		if(animation["VG_DrawHammer"]) animation["VG_DrawHammer"].layer = 8;
		if(animation["VG_PutHammer"]) animation["VG_PutHammer"].layer = 9;
		if(animation["VG_Attack00"]) animation["VG_Attack00"].layer = 21;
		if(animation["VG_Attack01"]) animation["VG_Attack01"].layer = 22;
		if(animation["VG_Combo1_2"]) animation["VG_Combo1_2"].layer = 24;
		if(animation["VG_Skill"]) animation["VG_Skill"].layer = 27;
		if(animation["VG_Combo1_3"]) animation["VG_Combo1_3"].layer = 30;
		if(animation["VG_Death"]) animation["VG_Death"].layer = 35;
		
		if(animation["VG_Damage"]) animation["VG_Damage"].wrapMode = WrapMode.Once;
		if(animation["VG_Attack00"]) animation["VG_Attack00"].wrapMode = WrapMode.Once;
		if(animation["VG_Attack01"]) animation["VG_Attack01"].wrapMode = WrapMode.Once;
		if(animation["VG_Combo1_2"]) animation["VG_Combo1_2"].wrapMode = WrapMode.Once;
		if(animation["VG_Skill"]) animation["VG_Skill"].wrapMode = WrapMode.Once;
		if(animation["VG_Combo1_3"]) animation["VG_Combo1_3"].wrapMode = WrapMode.Once;
		if(animation["VG_Death"]) animation["VG_Death"].wrapMode = WrapMode.Once;
		
		// Idle is forced to loop so it keeps playing after Start begins it, while every action
		// clip above plays once.
		if(animation["VG_Idle"]) animation["VG_Idle"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		if(animation["VG_Idle"]) animation.Play("VG_Idle");
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		animation.Play("VG_Idle");
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("VG_Idle", 0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("VG_Damage", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("VG_Death"); }
}
