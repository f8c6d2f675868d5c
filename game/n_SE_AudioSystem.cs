/*
 * Holds a single inspector-assigned GameObject reference, pMenu_SE, and has no behaviour of its
 * own.
 */
using System;
using UnityEngine;
[Serializable]
public class n_SE_AudioSystem : MonoBehaviour
{
    public GameObject  pMenu_SE;
}
