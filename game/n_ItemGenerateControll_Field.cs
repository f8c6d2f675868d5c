/*
 * Picks which item spawn ids appear in a scene. Awake shuffles allItemId_Slot by swapping each
 * position with a random one, then copies the first ten entries into itemGenerate_Slot, where
 * spawn points look for their id.
 */
using System;
using UnityEngine;

[Serializable]
public class n_ItemGenerateControll_Field : MonoBehaviour
{
	public int[] allItemId_Slot;

	public int[] itemGenerate_Slot;

	public int itemGenerateQuan;

	public n_ItemGenerateControll_Field()
	{
		allItemId_Slot = new int[15];
		itemGenerate_Slot = new int[10];
	}

	public virtual void Awake()
	{
		int i = 0;
		for (i = 0; i < allItemId_Slot.Length; i++)
		{
			int slotId = allItemId_Slot[i];
			int swapIndex = UnityEngine.Random.Range(0, allItemId_Slot.Length);
			allItemId_Slot[i] = allItemId_Slot[swapIndex];
			allItemId_Slot[swapIndex] = slotId;
		}
		i = 0;
		for (i = 0; i < itemGenerate_Slot.Length; i++)
		{
			itemGenerate_Slot[i] = allItemId_Slot[i];
		}
	}

	public virtual void Main()
	{
	}
}
