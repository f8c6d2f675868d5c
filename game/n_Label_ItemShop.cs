/*
 * DeleteLabel destroys the whole GameObject carrying this component.
 */
using UnityEngine;
[System.Serializable]
public class n_Label_ItemShop : MonoBehaviour {

	public void DeleteLabel(){
		Destroy (this.gameObject);
	}
}
