/*
 * Holds a serializable two-slot Texture2D array, takeItem, whose slots start null.
 */
using UnityEngine;

[System.Serializable]
public class TUTORI_5
{
    public Texture2D[]      takeItem;

    public TUTORI_5()
    {
        this.takeItem = new Texture2D[2];
    }
}
