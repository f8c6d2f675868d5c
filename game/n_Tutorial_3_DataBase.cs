/*
 * Holds the third tutorial's guild pages: two TUTORI_3 entries, each with two-slot arrays for
 * going to the guild and for the way there.
 */
using System;
using UnityEngine;

[Serializable]
public class TUTORI_3
{
	public TUTORI_3()
	{
		goto_Guild = new Texture2D[2];
		wayTo_Guild = new Texture2D[2];
	}

	public Texture2D[] goto_Guild;
	public Texture2D[] wayTo_Guild;
}

[Serializable]
public class n_Tutorial_3_DataBase : MonoBehaviour
{
	public n_Tutorial_3_DataBase()
	{
		tutori3_DB = new TUTORI_3[2];
	}

	public virtual void Main()
	{
	}

	public TUTORI_3[] tutori3_DB;
}
