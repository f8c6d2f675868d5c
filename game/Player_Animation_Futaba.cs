/*
 * Configures a character's legacy Animation component when the scene starts, and provides calls
 * that switch it to idle, damage or knockdown clips. Start gives each attack, damage and knockdown
 * clip its own layer and makes it play once. It then stops everything, so no clip runs until
 * another script calls one of the play methods. Animation_Idle reads n_CharInfo to choose an idle
 * clip by character type.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Futaba : MonoBehaviour {
	/// <summary>
	/// Each clip is looked up by name and skipped if the model lacks it. Prefixed and unprefixed
	/// variants of the same move share a layer, so either clip set ends up in the same order.
	/// Higher layers win over lower ones: the knockdown at 45 overrides the attacks, which override
	/// damage at 5.
	/// </summary>
	public virtual void  Start (){
		if(animation["f02_damage_21"]) animation["f02_damage_21"].layer = 5;
		if(animation["f01_kick_21"]) animation["f01_kick_21"].layer = 19;
		if(animation["kick_21"]) animation["kick_21"].layer = 19;
		if(animation["f01_punch_21_p"]) animation["f01_punch_21_p"].layer = 26;
		if(animation["punch_21"]) animation["punch_21"].layer = 26;
		if(animation["f01_punch_22_p"]) animation["f01_punch_22_p"].layer = 29;
		if(animation["punch_22"]) animation["punch_22"].layer = 29;
		if(animation["f01_kick_25"]) animation["f01_kick_25"].layer = 32;
		if(animation["kick_25"]) animation["kick_25"].layer = 32;
		if(animation["f02_kick_24"]) animation["f02_kick_24"].layer = 35;
		if(animation["f01_down_22"]) animation["f01_down_22"].layer = 45;
		
		if(animation["f02_damage_21"]) animation["f02_damage_21"].wrapMode = WrapMode.Once;
		if(animation["f01_kick_21"]) animation["f01_kick_21"].wrapMode = WrapMode.Once;
		if(animation["kick_21"]) animation["kick_21"].wrapMode = WrapMode.Once;
		if(animation["f01_punch_21_p"]) animation["f01_punch_21_p"].wrapMode = WrapMode.Once;
		if(animation["punch_21"]) animation["punch_21"].wrapMode = WrapMode.Once;
		if(animation["f01_punch_22_p"]) animation["f01_punch_22_p"].wrapMode = WrapMode.Once;
		if(animation["punch_22"]) animation["punch_22"].wrapMode = WrapMode.Once;
		if(animation["f01_kick_25"]) animation["f01_kick_25"].wrapMode = WrapMode.Once;
		if(animation["kick_25"]) animation["kick_25"].wrapMode = WrapMode.Once;
		if(animation["f02_kick_24"]) animation["f02_kick_24"].wrapMode = WrapMode.Once;
		if(animation["f01_sprint"]) animation["f01_sprint"].wrapMode = WrapMode.Once;
		if(animation["f01_down_22"]) animation["f01_down_22"].wrapMode = WrapMode.Once;
		
		animation.Stop();
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		n_CharInfo characterInfo = GetComponent<n_CharInfo>();
		// Any other character type stops all clips and plays nothing.
		if(characterInfo.charType==CharType.Aoi){
			animation.Play("f02_idle_00");
		} else if(characterInfo.charType==CharType.Futaba){			
			animation.Play("hugshoulder_00");
		} else if(characterInfo.charType==CharType.Satomi){
			animation.Play("hugshoulder_00");
		}
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("f01_idle_11", 0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("f02_damage_21", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("f01_down_22"); }
}
