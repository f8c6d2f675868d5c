/*
 * Empty component; the ExecuteInEditMode attribute has no methods to run.
 */
using UnityEngine;

[ExecuteInEditMode]	
[System.Serializable]
public class n_ItemShip_Disp : MonoBehaviour {
	
	
	
}
