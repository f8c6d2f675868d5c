/*
 * Stores teleport destinations on a Unity component, each pairing area names with a target scene,
 * spawn number and BGM scene name.
 */
using UnityEngine;

[System.Serializable]
public class TELEPORT_AREA 
{
    public int id;
    public string[] tAreaName = new string[2];
    public string tSceneName;
    public int tSpawnNo;

    public string bgmReady_SceneName;   //シーンタグのBGM名を格納

}

[System.Serializable]
public class n_Teleport_DataBase : MonoBehaviour
{
    public TELEPORT_AREA[] teleportAreaData;

    public n_Teleport_DataBase()
    {
        // Allocates eight slots, each null until assigned.
        teleportAreaData = new TELEPORT_AREA[8];
    }
}
