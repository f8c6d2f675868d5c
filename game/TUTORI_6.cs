/*
 * Holds a serializable two-slot Texture2D array, teleportCrystal, whose slots start null.
 */
using UnityEngine;

[System.Serializable]
public class TUTORI_6
{
    public Texture2D[]      teleportCrystal;

    public TUTORI_6()
    {
        this.teleportCrystal = new Texture2D[2];
    }
}
