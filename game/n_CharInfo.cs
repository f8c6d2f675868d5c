/*
 * Holds one character's id, model, status texture, per-stat corrections and style text as a
 * component; CharChage_Delete removes the whole GameObject it sits on.
 */
using UnityEngine;

[System.Serializable]
public class n_CharInfo : MonoBehaviour {	// 5/1 ê´äiÇ»Ç«í«â¡
	
	public 	int				id;
	public	int				model_YousoNo;	// éüç°ÇÃíÜéÌÇ≈ 5/18ÅAé¿çséÊìæÇÃños
	public	int				guild_id;
	public 	int 			selectStyle_flgNo;
	public 	string 			charName;
	public	GameObject		charModel;
	public 	Texture2D		charTexture_Status;
	public	int				correct_Atk;
	public	int				correct_Def;
	public	int				correct_Matk;
	public	int				correct_Mdef;
	public	int				correct_HP;
	public	int				correct_MP;
	public  string			styleName;
	public 	string			styleDescription;
	public	StyleType 		CharStyleType;
	public	CharType		charType;
	
	/// <summary>
	/// The text fields start as empty strings rather than null.
	/// </summary>
	public n_CharInfo(){
		charName = string.Empty;
		styleName = string.Empty;
		styleDescription = string.Empty;
	}
	
	
	public virtual void CharChage_Delete (){
		// Unity carries out Destroy after the current frame's update, not immediately.
		Object.Destroy(gameObject);
	}
	
	public virtual void Main () {}
}
