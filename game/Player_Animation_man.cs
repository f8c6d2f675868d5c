/*
 * Sets up a character's legacy Animation component for the BW clip set, and provides calls that
 * switch it to idle, damage or death. Start spreads the blade draw, put-away, block, combo and
 * attack clips over layers 8 to 28, between damage at 5 and death at 35. It sets a wrap mode only
 * on BW_Idle and BW_Attack_standy, both to loop, then starts BW_Idle if present.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_man : MonoBehaviour {
	public virtual void  Start (){
		if(animation["BW_Damage"]) animation["BW_Damage"].layer = 5;
		if(animation["BW_DrawBlade"]) animation["BW_DrawBlade"].layer = 8;
		if(animation["BW_PutBlade"]) animation["BW_PutBlade"].layer = 9;
		if(animation["BW_BlockAttack"]) animation["BW_BlockAttack"].layer = 19;
		if(animation["BW_Combo1_1"]) animation["BW_Combo1_1"].layer = 20;
		if(animation["BW_Combo1_2"]) animation["BW_Combo1_2"].layer = 21;
		if(animation["BW_Combo1_3"]) animation["BW_Combo1_3"].layer = 22;
		if(animation["BW_Combo1"]) animation["BW_Combo1"].layer = 23;
		if(animation["BW_Attack"]) animation["BW_Attack"].layer = 25;
		if(animation["BW_Attack01"]) animation["BW_Attack01"].layer = 26;
		if(animation["BW_Attack02"]) animation["BW_Attack02"].layer = 27;
		if(animation["BW_Combo"]) animation["BW_Combo"].layer = 28;
		if(animation["BW_Death"]) animation["BW_Death"].layer = 35;
		
		if(animation["BW_Idle"]) animation["BW_Idle"].wrapMode = WrapMode.Loop;
		if(animation["BW_Attack_standy"]) animation["BW_Attack_standy"].wrapMode = WrapMode.Loop;
		animation.Stop();
		if(animation["BW_Idle"]) animation.Play("BW_Idle");
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		// Start and PlayerIdle use BW_Idle, but this method plays the looping BW_Attack_standy
		// stance instead.
		animation.Play("BW_Attack_standy");
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("BW_Idle",0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("BW_Damage", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("BW_Death"); }
}
