/*
 * Keeps one availability flag per character index, and JudgeChar_Available reports whether the
 * flag at a given index is true.
 */
using UnityEngine;

[System.Serializable]
public class n_CharChange_Manage : MonoBehaviour {

	public bool[]	charChange_Manage;		// ç≈èâÇÕall true
	
	public n_CharChange_Manage () {
		charChange_Manage = new bool[0];
	}
	
	/// <summary>
	/// An index outside the array, which includes any index while it is still the empty array from
	/// the constructor, throws IndexOutOfRangeException.
	/// </summary>
	public virtual bool JudgeChar_Available(int char_No_copy){		// true false ÇÃîªíË
		bool	result;
		bool	b;
		
		b = true;
		
		if(charChange_Manage[char_No_copy] == b){
			result = true;		
		}else{
			result = false;
		}
		
		return result;
	}
	
	public virtual void Main () {}
}
