/*
 * Holds one enemy prefab reference, assigned on the component.
 */
using UnityEngine;

[System.Serializable]
public class FB_Enemy_DB_Src : MonoBehaviour
{
    public GameObject FB_Enemy_Char_DB;
}
