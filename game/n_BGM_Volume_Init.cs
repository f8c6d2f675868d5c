using System;

using UnityEngine;
/// <summary>
/// This component has no fields and no logic.
/// </summary>
[System.Serializable]
public class n_BGM_Volume_Init : MonoBehaviour
{
	  // Use this for initialization
public void Main ()
  {
  }
}
