/*
 * Spawns up to two prefabs when the object starts, placed at the Player-tagged object's position
 * raised by a height offset and using this object's rotation.
 */
using System;
using UnityEngine;

[System.Serializable]
public class n_MgCircle_Generate : UnityEngine.MonoBehaviour
{
    public GameObject magicCircle1;
    public GameObject magicCircle2;
    public float mgc_GenerateHeight = 0.13f;
    public GameObject player_cash;

    public virtual void Start()
    {
        var location = GameObject.FindGameObjectWithTag("Player").transform.position;
        location.y += mgc_GenerateHeight;

        // An unassigned prefab tests false and is skipped, so either circle may be left empty.
        if (magicCircle1)
            UnityEngine.Object.Instantiate(magicCircle1, location, transform.rotation);

        if (magicCircle2)
            UnityEngine.Object.Instantiate(magicCircle2, location, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
