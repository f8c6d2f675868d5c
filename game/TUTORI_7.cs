/*
 * Holds a serializable two-slot Texture2D array, re_Visit_MelviaTown, whose slots start null.
 */
using UnityEngine;

[System.Serializable]
public class TUTORI_7
{
    public Texture2D[]      re_Visit_MelviaTown;

    public TUTORI_7()
    {
        this.re_Visit_MelviaTown = new Texture2D[2];
    }
}
