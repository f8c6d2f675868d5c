/*
 * Removes this spawn point at scene start unless its id was picked by the field's item generator,
 * so only the chosen points keep their item. Start finds the generator by tag, reads how many ids
 * it picked and its slot array, and searches the first that-many entries for spawnPoint_id.
 */
using System;
using UnityEngine;

[Serializable]
public class n_ItemGenerateCheck : MonoBehaviour
{
	public int spawnPoint_id;

	public GameObject itemGenerateControll_Field_cash;

	public n_ItemGenerateControll_Field itemGenerateControll_Field_script_cash;

	public int itemGenerate_Slot_quan_cash;

	public int[] itemGenerate_Slot_cash;

	public n_ItemGenerateCheck()
	{
		itemGenerate_Slot_cash = new int[10];
	}

	public virtual void Start()
	{
		itemGenerateControll_Field_cash = GameObject.FindGameObjectWithTag("ItemGenerateControll_Field");
		itemGenerateControll_Field_script_cash = (n_ItemGenerateControll_Field)itemGenerateControll_Field_cash.GetComponent(typeof(n_ItemGenerateControll_Field));
		itemGenerate_Slot_quan_cash = itemGenerateControll_Field_script_cash.itemGenerateQuan;
		// Takes the generator's own array, which its Awake fills before this Start runs.
		itemGenerate_Slot_cash = itemGenerateControll_Field_script_cash.itemGenerate_Slot;
		bool scene_flg = false;
		int i = 0;
		for (i = 0; i < itemGenerate_Slot_quan_cash; i++)
		{
			if (spawnPoint_id == itemGenerate_Slot_cash[i])
			{
				scene_flg = true;
				break;
			}
		}
		if (!scene_flg)
		{
			Destroy((UnityEngine.Object)gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
