/*
 * On Start, moves this object under the object named Panel at its local origin with unit scale;
 * SetMyHP only stores a number.
 */
using UnityEngine;
[System.Serializable]
public class n_Label_Controller_Shops : MonoBehaviour {

	public int myHP;
	
	public void Start() {
		this.transform.parent = GameObject.Find("Panel").transform;
		this.transform.localScale=new Vector3(1,1,1);
		this.transform.localPosition=Vector3.zero;
	}
	
	public void SetMyHP(int input) {
		myHP=input;
	}
}
