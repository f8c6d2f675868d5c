/*
 * Sets up the legacy Animation component for a character with generic clip names, putting damage
 * on layer 5, the two attacks on 26 and 29, and death on 45. Those clips, plus Run and Walk, are
 * set to play once.
 */
using UnityEngine;

[System.Serializable]
public class Player_Animation_Yuifan : MonoBehaviour {
	public virtual void  Start (){
		animation["Damage"].layer = 5;
		animation["Attack01"].layer = 26;
		animation["Attack02"].layer = 29;
		animation["Dead"].layer = 45;
		
		animation["Damage"].wrapMode = WrapMode.Once;
		animation["Attack01"].wrapMode = WrapMode.Once;
		animation["Attack02"].wrapMode = WrapMode.Once;
		animation["Run"].wrapMode = WrapMode.Once;
		animation["Walk"].wrapMode = WrapMode.Once;
		animation["Dead"].wrapMode = WrapMode.Once;
		
		animation.Stop();
	}
	
	public virtual void  Animation_Idle (){
		animation.Stop();
		animation.Play("Idle");
	}

	public virtual void  Main () {}

	public virtual void PlayerIdle () { animation.CrossFade ("Idle", 0.2f); }
	public virtual void PlayerDamaged () { animation.CrossFade ("Damage", 0.2f); }
	public virtual void PlayerDie () { animation.CrossFade ("Dead"); }
}
