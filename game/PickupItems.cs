/*
 * Trigger pickup: when an object with Player_Status enters, adds itemAmount of itemType to its
 * Player_Inventory, then destroys itself.
 */
using UnityEngine;


[System.Serializable]
public class PickupItems : UnityEngine.MonoBehaviour
{
	public Inventory_Item itemType;
	public int itemAmount = 1;
	private bool flag_PickedUp;
	
	public virtual void OnTriggerEnter (Collider collider) {
		Player_Status status = collider.GetComponent(typeof (Player_Status)) as Player_Status;
		if (status == null) return;
		if (flag_PickedUp) return;
		
		Player_Inventory playerInven = collider.GetComponent( typeof(Player_Inventory) ) as Player_Inventory;
		playerInven.GetItem( itemType, itemAmount );
		// Blocks repeat trigger entries before the deferred Destroy runs from granting items
		// twice.
		flag_PickedUp = true;
		
		Destroy (this.gameObject);
	}

	public virtual void Reset () {
		if (collider == null) this.gameObject.AddComponent (typeof(SphereCollider));
		collider.isTrigger = true;
	}
}
