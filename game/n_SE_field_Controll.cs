/*
 * On Start, copies the volume of the AudioSource tagged SE_AudioSystem onto this object's
 * AudioSource, then plays it.
 */
using System;
using UnityEngine;
[Serializable]
public class n_SE_field_Controll : MonoBehaviour
{
    public void Start()
    {
        var fieldSystem = (AudioSource)GetComponent(typeof(AudioSource));
        fieldSystem.volume = ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource))).volume;
        fieldSystem.Play();
    }

}
