/*
 * An empty component with no fields and no behaviour beyond an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class n_DispUP_ItmeShop_guiText : MonoBehaviour {

	public n_DispUP_ItmeShop_guiText () {
	}
	
	public virtual void Main () {}
}
