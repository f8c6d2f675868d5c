/*
 * Holds the manual page textures; the array's length sets the viewer's page count.
 */
using System;
using UnityEngine;

[Serializable]
public class n_ManualPage_DataBase : MonoBehaviour
{
	public n_ManualPage_DataBase()
	{
		manualPage_DB = new Texture2D[3];
	}

	public virtual void Main()
	{
	}

	public Texture2D[] manualPage_DB;
}
