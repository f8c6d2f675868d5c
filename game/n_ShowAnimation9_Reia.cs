/*
 * On Start, sets eight of this character's VG clips to loop, including standby, bow, cheer,
 * hammer, run, skill and combo. It then stops playback and plays VG_Idle.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// アニメーション参照クラス(レイア)
[Serializable]
public class n_ShowAnimation9_Reia : MonoBehaviour
{
    
    public virtual void Start()
	{
		animation["VG_AttackStandy"].wrapMode = WrapMode.Loop;
		animation["VG_Bow"].wrapMode = WrapMode.Loop;
		animation["VG_CheerUp"].wrapMode = WrapMode.Loop;
		animation["VG_Idle"].wrapMode = WrapMode.Loop;
		animation["VG_PutHammer"].wrapMode = WrapMode.Loop;
		animation["VG_Run"].wrapMode = WrapMode.Loop;
		animation["VG_Skill"].wrapMode = WrapMode.Loop;
		animation["VG_Combo1_2"].wrapMode = WrapMode.Loop;
		
		animation.Stop();
		animation.Play ("VG_Idle");
	}
}
