/*
 * Shows a small IMGUI menu toggled with Escape, whose Save and Load buttons store and restore only
 * the player's position in a private field. Update re-finds the Player-tagged object whenever a
 * reference is missing, for example after the player object is replaced.
 */
using System;
using UnityEngine;

#pragma warning disable 109

[Serializable]
public class n_SaveLoad : MonoBehaviour
{
	public GameObject playerManage;

	private bool menu_flg;

	private Vector3 lastPosition;

	private Transform mainCam;

	public GameObject oldPlayer;

	public GameObject player;

	public GameObject oldPlayerManage;

	public n_SaveLoad()
	{
	}

	public virtual void Start()
	{
		if (!playerManage)
		{
			playerManage = GameObject.FindWithTag("Player_Manage");
		}
		if (!player)
		{
			player = GameObject.FindWithTag("Player");
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.OnOffMenu();
		}
		if (!player)
		{
			player = GameObject.FindWithTag("Player");
		}
		if (!oldPlayer)
		{
			oldPlayer = GameObject.FindWithTag("Player");
		}
	}

	public virtual void OnOffMenu()
	{
		// The menu opens only while timeScale is nonzero, but it can always close.
		if (!this.menu_flg && Time.timeScale != 0f)
		{
			this.menu_flg = true;
		}
		else if (this.menu_flg)
		{
			this.menu_flg = false;
		}
	}

	public virtual void OnGUI()
	{
		if (this.menu_flg)
		{
			GUI.Box(new Rect(Screen.width / 2 - 110, 230, 220, 200), "Menu");
			if (GUI.Button(new Rect(Screen.width / 2 - 45, 285, 90, 40), "Save Game"))
			{
				this.SaveData();
				this.OnOffMenu();
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 45, 365, 90, 40), "Load Game"))
			{
				this.LoadData();
				this.OnOffMenu();
			}
			if (GUI.Button(new Rect(Screen.width / 2 + 55, 235, 30, 30), "X"))
			{
				this.OnOffMenu();
			}
		}
	}

	/// <summary>
	/// Only the position is kept, in memory; a Load before any Save moves the player to the origin.
	/// </summary>
	public virtual void SaveData()
	{
		lastPosition = player.transform.position;
	}

	public virtual void LoadData()
	{
		player.transform.position = lastPosition;
	}

	public virtual void Main()
	{
	}
}
