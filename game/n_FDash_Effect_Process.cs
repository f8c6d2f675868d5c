/*
 * Each frame it re-finds the Player-tagged object and places itself shield_HeightPos along
 * upVector3 above it, 1.5 units up by default.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class n_FDash_Effect_Process : MonoBehaviour
{
	public float shield_HeightPos = 1.5f;
	public Vector3 upVector3 = Vector3.up;
	public GameObject player_cash;

	public virtual void Start()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		transform.position = player_cash.transform.position + shield_HeightPos * upVector3;
	}
}
