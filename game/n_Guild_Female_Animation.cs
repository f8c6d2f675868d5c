/*
 * Sets the Idle animation to loop on a low layer and Bow and Greeting on a higher layer, then
 * starts Idle.
 */
using UnityEngine;


//ギルド受付のアニメーションを再生するスクリプト

[System.Serializable()]
public class n_Guild_Female_Animation : MonoBehaviour
{

	public virtual void Start ()
	{
		//レイヤー(優先度)
		animation["VG_Idle"].layer = 1;	//下
		animation["VG_Bow"].layer = 2;	//上
		animation["VG_Greeting"].layer = 2;		//上

		animation["VG_Idle"].wrapMode = WrapMode.Loop;		//一つのアニメーションをループする

		//プレイする
		animation.Play("VG_Idle");

	}


}
