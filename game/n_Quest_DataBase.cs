/*
 * Serializable records for quest definitions: each QUEST_DATABASE holds one quest's type,
 * two-language name and place texts, and reward amounts and IDs, and the n_Quest_DataBase
 * component keeps a table of 30 of them plus eight ints.
 */
using UnityEngine;

[System.Serializable]
public class QUEST_DATABASE{
	public int questDataBase_No;
	public int questID;
	public int questLv;
	public QUEST_TYPE questType;
	public QUEST_MS_TYPE quest_MS_Type;
	public int subQuest_Add_Exp;
	public int quest_ItemID;
	public Texture2D questTypeIcon;
	public string[] questTypeName = new string[2];
	public string[] questName = new string[2];
	public Texture2D questTexture;
	public string questDiscription = "";
	public int questProgress;
	public string[] questMterialPlace = new string[2];
	public int questRewardCash;
	public int questRewardExp;
	public int[] questRewardItemID;
	public int[] questRewardEquipID;
}

[System.Serializable]
public class n_Quest_DataBase : MonoBehaviour {
	public QUEST_DATABASE[] quest_DataBase = new QUEST_DATABASE[30];
	public int[] questMain_Manage=new int[8];
}
