/*
 * At Awake, sets the screen to 1136 by 640 in fullscreen mode.
 */
using System;
using UnityEngine;
[Serializable]
public class n_Set_Resolution : MonoBehaviour
{
    public void Awake() => Screen.SetResolution(0x470, 0x280, true);
}
