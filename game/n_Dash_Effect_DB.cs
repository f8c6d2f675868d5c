/*
 * Holds four dash-effect prefab references, set in the inspector, for other components to read.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class n_Dash_Effect_DB : MonoBehaviour
{
	public GameObject dashEffect_prefab1;
	public GameObject dashEffect_prefab2;
	public GameObject fDash_Effect_Prefab;
	public GameObject sDash_Effect_Prefab;
}
