/*
 * Holds seven Material slots in a serialized array for other code to index. The slots start null
 * until assigned.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
[Serializable]
public class n_SaberMaterial_DB : MonoBehaviour
{
    public Material[] saberMaterial;
    
    public n_SaberMaterial_DB()
    {
        saberMaterial = new Material[7];
    }
}
