/*
 * Holds home-area tutorial page textures in two entries, each with a two-slot brief array and a
 * two-slot second-explanation array. Serialized inspector data replaces these default sizes.
 */
using System;
using UnityEngine;

[Serializable]
public class TUTORI_2_HomeArea
{
	public TUTORI_2_HomeArea()
	{
		homeMneu_Brief = new Texture2D[2];
		homeMenu_2ndExplain = new Texture2D[2];
	}

	public Texture2D[] homeMneu_Brief;
	public Texture2D[] homeMenu_2ndExplain;
}

[Serializable]
public class n_Tutorial_2_DataBase_HomeArea : MonoBehaviour
{
	public n_Tutorial_2_DataBase_HomeArea()
	{
		tutori2_DB_HomeArea = new TUTORI_2_HomeArea[2];
	}

	public virtual void Main()
	{
	}

	public TUTORI_2_HomeArea[] tutori2_DB_HomeArea;
}
