/*
 * Holds, per entry, a number, a name and a list of character-change voice clips; the array starts
 * with ten slots.
 */
using System;
using UnityEngine;

[Serializable]
public class CHAR_CHANGE_VOICE_DB
{
	public int No;

	public string charName;

	public AudioClip[] vo_CharChange;
}

[Serializable]
public class n_CharChange_Voice_DB : MonoBehaviour
{
	public CHAR_CHANGE_VOICE_DB[] Char_Change_Voice_DB = new CHAR_CHANGE_VOICE_DB[10];

	public virtual void Main()
	{
	}
}
