/*
 * Switches the Camera on this object off and back on, waiting 0.1 s before each switch. Unity runs
 * the IEnumerator Start as a coroutine, so this happens once on start, and KGF_MapSystem_ONOFF
 * repeats it when another component passes it to StartCoroutine.
 */
using UnityEngine;
using System.Collections;

//MiniMapのCameraを動作するように起動させる

//フィールドに入った瞬間に表示されなかった不具合で、
//入った瞬間にOn/Offして再起動させる仕組みを追加
	
[System.Serializable]
public class n_MiniMapSystem_AutoStart : MonoBehaviour {

	public n_MiniMapSystem_AutoStart(){
	}
	//起動/セーブで復帰時スクリプト
	public IEnumerator Start () {
       yield return new WaitForSeconds(0.1f);
       GetComponent<Camera>().enabled = false;
       yield return new WaitForSeconds(0.1f);
       GetComponent<Camera>().enabled = true;
		
	}
	  //フィールドOnOff再起動方式
	public IEnumerator KGF_MapSystem_ONOFF () {
       yield return new WaitForSeconds(0.1f);
       GetComponent<Camera>().enabled = false;
       yield return new WaitForSeconds(0.1f);
       GetComponent<Camera>().enabled = true;
       
	}
}
