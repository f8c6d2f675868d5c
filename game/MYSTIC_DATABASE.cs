/*
 * Holds one mystic entry as a serializable record with no behaviour. It stores display names and
 * descriptions and an element from AttributionType. It also stores three magic levels, each with a
 * name, an effect object, a button texture and an MP cost. A saber section adds a particle, a
 * picture and description text, and two AudioClip arrays cover magic generation and hits.
 * n_Mystic_DataBase holds an array of these entries.
 */
using System;
using UnityEngine;
[Serializable]
public class MYSTIC_DATABASE
{
    [Serializable]
    public enum AttributionType
    {
        Naught,
        Flame,
        Aqua,
        Wind,
        Ground,
        Holy,
        Darkness,
    }

    public int mysticID;

    public string[] mysticName;

    public Texture2D mystic_Picture;

    public string[] mysticDiscrip;
    public string[] mysticDiscrip_2;
    public string[] mysticDiscrip_3;

    public AttributionType attribution;

    public string[] magicName_LV1;
    public string[] magicName_LV2;
    public string[] magicName_LV3;

    public string[] magicDiscrip;
    public string[] magicDiscrip_2;
    public string[] magicDiscrip_3;
    public string[] magicDiscrip_4;
    public string[] magicDiscrip_5;

    public GameObject Magic_LV1;
    public GameObject Magic_LV2;
    public GameObject Magic_LV3;

    public Texture2D MgLv1_Button;
    public Texture2D MgLv2_Button;
    public Texture2D MgLv3_Button;

    public int mp_LV1;
    public int mp_LV2;
    public int mp_LV3;

    public GameObject saberParticle;
    public string saberName;
    public string[] saberName_Discript;
    public Texture2D swordPicture;
    public string[] saberDiscript;
    public string[] saberDiscript_2;
    public string[] saberDiscript_3;
    public string[] saberDiscript_4;
    public string[] saberDiscript_5;

    public AudioClip[] SE_Mg_Gene = new AudioClip[0];
    public AudioClip[] SE_Mg_Hit = new AudioClip[0];

    /// <summary>
    /// Gives every text array a fixed length so indexing works before inspector data exists: two
    /// slots for names and most descriptions, six for each magicDiscrip array. Unity's serializer
    /// can replace these with saved arrays of other lengths.
    /// </summary>
    public MYSTIC_DATABASE()
    {
        mysticName = new string[2];
        mysticDiscrip = new string[2];
        mysticDiscrip_2 = new string[2];
        mysticDiscrip_3 = new string[2];

        magicName_LV1 = new string[2];
        magicName_LV2 = new string[2];
        magicName_LV3 = new string[2];

        magicDiscrip = new string[6];
        magicDiscrip_2 = new string[6];
        magicDiscrip_3 = new string[6];
        magicDiscrip_4 = new string[6];
        magicDiscrip_5 = new string[6];

        saberName = string.Empty;
        saberName_Discript = new string[2];
        saberDiscript = new string[2];
        saberDiscript_2 = new string[2];
        saberDiscript_3 = new string[2];
        saberDiscript_4 = new string[2];
        saberDiscript_5 = new string[2];
    }
}
