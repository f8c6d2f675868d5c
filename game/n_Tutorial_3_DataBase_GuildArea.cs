using System;
using UnityEngine;

[Serializable]
public class TUTORI_3_GuildArea
{
	public TUTORI_3_GuildArea()
	{
		// The guild briefing is five pages, the count its controller shows.
		guild_Brief = new Texture2D[5];
	}

	public Texture2D[] guild_Brief;
}

[Serializable]
public class n_Tutorial_3_DataBase_GuildArea : MonoBehaviour
{
	public n_Tutorial_3_DataBase_GuildArea()
	{
		// Indexed by language set number.
		tutori3_DB_GuildArea = new TUTORI_3_GuildArea[2];
	}

	public virtual void Main()
	{
	}

	public TUTORI_3_GuildArea[] tutori3_DB_GuildArea;
}
