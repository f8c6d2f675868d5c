/*
 * Item and equipment definitions are kept as serializable plain classes, so a scene object holding
 * n_ItemData can edit them as arrays in the Inspector. Usable carries a price, recovery amounts
 * and stat bonuses. Equip carries stats and an EqType slot. Both carry per-entry texts and
 * material lists, and neither runs any code.
 */
using UnityEngine;

[System.Serializable]
public class Usable
{
	public int itemID;
	public string [] itemName;
	public Texture2D icon;
	public GameObject model;
	public string [] description = new string[2];
    public string[] description_2 = new string[2];
    public string[] description_3 = new string[2];
	public int price = 10;
    public int hpRecover;
    public int mpRecover;
	public int atkPlus;					
    public int defPlus;			    	
    public int matkPlus;		    		
	public int mdefPlus;		
	public bool available;
	/// <summary>
	/// Both material arrays start with three entries, so a new entry begins with matching lengths.
	/// </summary>
	public int[] material_ID = new int[3];
	public int[] material_ID_NeedQuan = new int[3];
}

[System.Serializable]
public class Equip
{
    public int equipID;
    public string[] itemName;
	public Texture2D icon;
	public string [] description = new string[2];
    public string[] description_2 = new string[2];
    public string[] description_3 = new string[2];
	public int price = 10;
	public int attack = 5;

	public int defense;										
	public int magicAttack;										
	public int magicDefense;								
	public EqType EquipmentType;							
	[System.Serializable]
	public enum EqType {empty, Armor, Accessory,Accessory2}
	public int[] material_ID = new int[3];
	public int[] material_ID_NeedQuan = new int[3];
}

[System.Serializable]
public class n_ItemData : MonoBehaviour {

	public Usable[] usableItem = new Usable[3];
	public Equip[] equipment = new Equip[3];		
	
}
