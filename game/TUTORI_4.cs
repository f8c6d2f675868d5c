/*
 * Holds a serializable two-slot Texture2D array, firstGuild_Exit, whose slots start null.
 */
using UnityEngine;

[System.Serializable]
public class TUTORI_4
{
    public Texture2D[]      firstGuild_Exit;

    public TUTORI_4()
    {
        this.firstGuild_Exit = new Texture2D[2];
    }
}
