/*
 * Sets six of this character's legacy Animation clips to loop, then stops whatever is playing and
 * starts Idle. Each name must exist on the component; otherwise the indexer returns null and the
 * assignment throws.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(ユーファン)
[Serializable]
public class n_ShowAnimation10_Yuifan : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["Attack01"].wrapMode = WrapMode.Loop;
		animation["Attack02"].wrapMode = WrapMode.Loop;
		animation["BattleMode"].wrapMode = WrapMode.Loop;
		animation["Idle"].wrapMode = WrapMode.Loop;
		animation["Run"].wrapMode = WrapMode.Loop;
		animation["Walk"].wrapMode = WrapMode.Loop;
		
		animation.Stop ();
		animation.Play ("Idle");
	}
}
