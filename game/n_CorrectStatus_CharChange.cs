/*
 * Defines STATUS_CORRECT, a serializable record with a character style's name, description texts
 * and types, plus float coefficients for the four combat stats and HP, a magic point correction,
 * and camera distance and height corrections for normal and battle mode.
 * n_CorrectStatus_CharChange holds an array of these records.
 */
using UnityEngine;

[System.Serializable]
public class STATUS_CORRECT{
	
	public	int				id;
	public 	int 			selectStyle_flgNo;
	public 	string 			charName;
	public	GameObject		charModel;
	public 	Texture2D		charTexture_Status;
	public  string			styleName;
	public 	string[]		styleDescription_1;
	public 	string[]		styleDescription_2;
	public 	string[]		styleDescription_3;
	public 	string[]		styleDescription_4;
	public 	string[]		styleDescription_5;
	public	StyleType 		CharStyleType;
	public	CharType		charType;
	public	float			coefficientAtk;
	public	float			coefficientDef;
	public	float			coefficientMatk;
	public	float			coefficientMdef;
	public	float			correctMaxMagicPoint;
	public	float			coefficientHP;				// 5/27 Åö 
	public	float			correctDistance_nor; 
	public	float			correctHeight_nor; 
	public	float			correctDistance_bat; 
	public	float			correctHeight_bat;			// 6/3 à»è„
	
	
	/// <summary>
	/// Each of the five description arrays starts with two null entries.
	/// </summary>
	public STATUS_CORRECT (){
		charName = string.Empty;
		styleName = string.Empty;
		styleDescription_1 = new string[2];
		styleDescription_2 = new string[2];
		styleDescription_3 = new string[2];
		styleDescription_4 = new string[2];
		styleDescription_5 = new string[2];
	}
}


[System.Serializable]
public class n_CorrectStatus_CharChange : MonoBehaviour {
	public STATUS_CORRECT[]	statusCorrect;
	
	/// <summary>
	/// Five slots, all null until they are assigned or filled by Unity serialization.
	/// </summary>
	public n_CorrectStatus_CharChange () {
		statusCorrect = new STATUS_CORRECT[5];
	}
	
	public virtual void Main () {}
	
}
