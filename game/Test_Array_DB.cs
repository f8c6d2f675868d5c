/*
 * Holds a texture array that Test_Array_Extern passes on for display.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_Array_DB : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Texture2D[] test_Pict_DB1;
}
