/*
 * Holds a three-slot array of enemy prefabs assigned on the component.
 */
using UnityEngine;

[System.Serializable]
public class FB_Enemy_DB_Collect : MonoBehaviour
{
	
     public GameObject[] FB_Enemy_CharDB_Src_Prefab = new GameObject[3];
}
