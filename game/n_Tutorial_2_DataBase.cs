/*
 * Holds the second tutorial's home-area pages: two TUTORI_2 entries, each with a two-slot texture
 * array.
 */
using System;
using UnityEngine;

[Serializable]
public class TUTORI_2
{
	public TUTORI_2()
	{
		goto_HomeArea = new Texture2D[2];
	}

	public Texture2D[] goto_HomeArea;
}

[Serializable]
public class n_Tutorial_2_DataBase : MonoBehaviour
{
	public n_Tutorial_2_DataBase()
	{
		tutori2_DB = new TUTORI_2[2];
	}

	public virtual void Main()
	{
	}

	public TUTORI_2[] tutori2_DB;
}
