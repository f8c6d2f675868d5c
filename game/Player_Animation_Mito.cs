/*
 * Sets up a character's legacy Animation component for the VB clip set, and provides calls that
 * switch it to idle, damage or death. Start layers the clips and sets them to play once, then
 * starts VB_Idle if the model has it, so the character idles from the first frame.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Mito : MonoBehaviour {
	public virtual void  Start (){
		// Dagger drawing sits on layer 8 but gets no wrap mode, so it keeps the wrap mode its clip
		// was imported with; VB_Idle likewise keeps its imported wrap mode.
		if(animation["VB_Damage"]) animation["VB_Damage"].layer = 5;
		if(animation["VB_DrawDagger"]) animation["VB_DrawDagger"].layer = 8;
		if(animation["VB_Attack00"]) animation["VB_Attack00"].layer = 21;
		if(animation["VB_Attack02"]) animation["VB_Attack02"].layer = 24;
		if(animation["VB_Combo"]) animation["VB_Combo"].layer = 27;
		if(animation["VB_RunAttack"]) animation["VB_RunAttack"].layer = 30;
		if(animation["VB_Death"]) animation["VB_Death"].layer = 35;
		
		if(animation["VB_Damage"]) animation["VB_Damage"].wrapMode = WrapMode.Once;
		if(animation["VB_Attack00"]) animation["VB_Attack00"].wrapMode = WrapMode.Once;
		if(animation["VB_Attack02"]) animation["VB_Attack02"].wrapMode = WrapMode.Once;
		if(animation["VB_Combo"]) animation["VB_Combo"].wrapMode = WrapMode.Once;
		if(animation["VB_RunAttack"]) animation["VB_RunAttack"].wrapMode = WrapMode.Once;
		if(animation["VB_Death"]) animation["VB_Death"].wrapMode = WrapMode.Once;
		
		animation.Stop();
		if(animation["VB_Idle"]) animation.Play("VB_Idle");
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		animation.Play("VB_Idle");
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("VB_Idle", 0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("VB_Damage", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("VB_Death"); }
}
