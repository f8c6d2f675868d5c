/*
 * Holds the first tutorial's page textures, one TUTORI_1 per language number. Each has two-slot
 * arrays for battle mode, dash, target change and menu.
 */
using System;
using UnityEngine;

[Serializable]
public class TUTORI_1
{
	public TUTORI_1()
	{
		page_BattleMode = new Texture2D[2];
		page_Dash = new Texture2D[2];
		page_TargetChange = new Texture2D[2];
		page_Menu = new Texture2D[2];
	}

	public Texture2D[] page_BattleMode;
	public Texture2D[] page_Dash;
	public Texture2D[] page_TargetChange;
	public Texture2D[] page_Menu;
}

[Serializable]
public class n_Tutorial_1_DataBase : MonoBehaviour
{
	public n_Tutorial_1_DataBase()
	{
		tutori1_DB = new TUTORI_1[2];
	}

	public virtual void Main()
	{
	}

	public TUTORI_1[] tutori1_DB;
}
