/*
 * Stores the chosen language number and passes it on to n_Inventory and n_Inventory_Equip on the
 * same object.
 */
using UnityEngine;

[System.Serializable]
public class n_Language_Controll : MonoBehaviour
{
	public int lang_Set_No ;

	public virtual void Language_Set( int Set_No ){
		lang_Set_No = Set_No ;
		n_Inventory n_inv = (n_Inventory)GetComponent( typeof( n_Inventory ));
		n_inv.Language_Set_No_Change( Set_No );
		n_Inventory_Equip n_invE =(n_Inventory_Equip)GetComponent( typeof( n_Inventory_Equip ));
		n_invE.Language_Set_No_Change( Set_No );
	}
	
	
	public virtual void Main (){}

}
