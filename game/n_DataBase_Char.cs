/*
 * Defines DataBase_CharInfo, a serializable record of a character's id, name, model, status
 * texture, integer stat corrections, style text and sex, and a component that holds an array of
 * these records.
 */
using UnityEngine;

[System.Serializable]
public class DataBase_CharInfo
{
	/// <summary>
	/// Female is 0 and Male is 1 by declaration order.
	/// </summary>
	[System.Serializable]
	public enum SexType
	{
		Female,
		Male}
	;
	
	public int				id;
	public string 			charName;
	public GameObject		charModel;
	public Texture2D		charTexture_Status;
	public int				correct_Atk;
	public int				correct_Def;
	public int				correct_Matk;
	public int				correct_Mdef;
	public int				correct_HP;
	public int				correct_MP;
	public string			styleName;
	public string 			styleDescription;
	public StyleType 		CharStyleType;
	public SexType			CharSexType;
	
	public DataBase_CharInfo () {
		charName = string.Empty;
		styleName = string.Empty;
		styleDescription = string.Empty;
	}
}

[System.Serializable]
public class n_DataBase_Char : MonoBehaviour {
	public DataBase_CharInfo[]	charData;
	
	public n_DataBase_Char () {
		// Seven slots, all null until they are assigned or filled by Unity serialization.
		charData = new DataBase_CharInfo[7];
	}
	
	public virtual void Main () {}
	
}
