/*
 * On start, asks the object tagged Load_Controll, if one exists, to destroy its game object, then
 * waits 1.5 seconds and destroys its own.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Delete_LoadControll : MonoBehaviour {
	public n_Delete_LoadControll() {}
	public virtual IEnumerator Start () {
		if(GameObject.FindGameObjectWithTag("Load_Controll")) {
			(GameObject.FindGameObjectWithTag("Load_Controll").GetComponent(typeof(n_DestroyGameObgect)) as n_DestroyGameObgect).DestroyGameObject();
		}
		
		yield return new WaitForSeconds(1.5f);
		// 少し経ったら自分を破壊 \\
		Destroy(this.gameObject);
	}
}
