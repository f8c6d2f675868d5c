/*
 * Gives the player's legacy Animation clips layer priorities on Start, then exposes idle, damage
 * and death calls that crossfade or restart clips.
 */
using UnityEngine;


[System.Serializable]
public class Player_Animation : UnityEngine.MonoBehaviour
{
	
	public virtual void Start()
	{
		// Higher layers override lower ones, so death at 35 beats attacks (25-30), which beat
		// combos and blocking; missing clips are skipped.
		if(animation["BG_Damage"])			animation["BG_Damage"].layer = 5;
		if(animation["BG_DrawBlade"])		animation["BG_DrawBlade"].layer = 8;
		if(animation["BG_PutBlade"])		animation["BG_PutBlade"].layer = 9;
		
		if(animation["BG_BlockAttack"])	animation["BG_BlockAttack"].layer = 19;
		if(animation["BG_Combo1_1"])		animation["BG_Combo1_1"].layer = 20;
		if(animation["BG_Combo1_2"])		animation["BG_Combo1_2"].layer = 21;
		if(animation["BG_Combo1_3"])		animation["BG_Combo1_3"].layer = 22;
		
		if(animation["BG_Attack"])		animation["BG_Attack"].layer = 25;
		if(animation["BG_Attack00"])	animation["BG_Attack00"].layer = 26;
		if(animation["BG_Attack01"])	animation["BG_Attack01"].layer = 27;
		if(animation["BG_ComboAttack"])	animation["BG_ComboAttack"].layer = 28;
		if(animation["BG_RunAttack"])	animation["BG_RunAttack"].layer = 30;
		
		if(animation["BG_Death"])		animation["BG_Death"].layer = 35;	
		
		// Damage plays once rather than looping.
		if(animation["BG_Damage"])		animation["BG_Damage"].wrapMode = WrapMode.Once;
		
		// Clears any automatically playing clip before starting idle.
		animation.Stop();
		if(animation["BG_Idle"])	animation.Play("BG_Idle");
	}

	public virtual void Animation_Idle ()
	{
		animation.Stop ();
		animation.Play ("BG_Idle");
	}
	
	public virtual void PlayerIdle()
	{
		animation.CrossFade ("BG_Idle", 0.2f);
	}
	
	public virtual void PlayerDamaged()
	{
		animation.CrossFade ("BG_Damage", 0.2f);
	} 
		
	public virtual void PlayerDie()
	{
		animation.CrossFade ("BG_Death");
	}
}
