using UnityEngine;

/// <summary>
/// Item drops of a defeated enemy. Each entry of itemDrop rolls 1 to 100 on its own, and its
/// itemPrefab appears at the enemy when the roll lies from dropRateMin to dropRateMax.
/// </summary>
[System.Serializable]
public class n_DropItem : MonoBehaviour
{
	public ItemDr[] itemDrop;

	public virtual void DropItems()
	{
		for(int i = 0; i < itemDrop.Length; i++)
		{
			// The int form of Random.Range excludes its upper bound, so this rolls 1 to 100.
			int dropRoll = Random.Range(1, 101);
			if(itemDrop[i].dropRateMin <= dropRoll && dropRoll <= itemDrop[i].dropRateMax)
			{
				Instantiate(itemDrop[i].itemPrefab, transform.position, transform.rotation);
			}
		}
	}
}
