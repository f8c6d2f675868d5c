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
		allItemId_Slot = new int[(int)15];
		itemGenerate_Slot = new int[(int)10];
	}

	public virtual void Awake()
	{
		int num = 0;
		// Each element is swapped with a random index from 0 to 14, since the int max is
		// exclusive. The array stays a reordering of the same ids.
		for (num = 0; num < allItemId_Slot.Length; num++)
		{
			int num2 = allItemId_Slot[num];
			int num3 = UnityEngine.Random.Range((int)0, allItemId_Slot.Length);
			allItemId_Slot[num] = allItemId_Slot[num3];
			allItemId_Slot[num3] = num2;
		}
		num = 0;
		// The first 10 shuffled ids become the active spawn points. allItemId_Slot must be at
		// least this long.
		for (num = 0; num < itemGenerate_Slot.Length; num++)
		{
			itemGenerate_Slot[num] = allItemId_Slot[num];
		}
	}

	public virtual void Main()
	{
	}
}
