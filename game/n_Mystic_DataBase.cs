/*
 * Component holding MYSTIC_DATABASE entries in an array sized to seven slots at construction.
 */
using UnityEngine;

[System.Serializable]
public class n_Mystic_DataBase : MonoBehaviour
{
    public MYSTIC_DATABASE[] mystic_DataBase;

    public n_Mystic_DataBase()
    {
        mystic_DataBase = new MYSTIC_DATABASE[7];
    }
}
