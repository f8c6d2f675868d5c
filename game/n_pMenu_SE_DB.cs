/*
 * Holds twenty-four AudioClip fields assigned in the inspector and no methods, so any playback is
 * done by other code reading these fields directly.
 */
using System;
using UnityEngine;
[Serializable]
public class n_pMenu_SE_DB : MonoBehaviour
{
    /// <summary>
    /// A field left unassigned in the inspector stays null, so code that plays these clips gets
    /// null for any missing one.
    /// </summary>
    public AudioClip    decision;
    public AudioClip    menuSelect;
    public AudioClip    menuCancel;
    public AudioClip    menu5Select;
    public AudioClip    menuOpen;
    public AudioClip    menuClose;
    public AudioClip    styleChange;
    public AudioClip    pageTab;
    public AudioClip    healSound;
    public AudioClip    teleportStart;
    public AudioClip    teleportEnd;
    public AudioClip    equipON;
    public AudioClip    equipOFF;
    public AudioClip    Lv_Up_Sound;
    public AudioClip    targetChange;
    public AudioClip    registerShop;
    public AudioClip    prohibition;
    public AudioClip    qRankUp;
    public AudioClip    saveSound;
    public AudioClip    LoadSound;
    public AudioClip    take_DropMoney;
    public AudioClip    take_DropItem;
    public AudioClip    take_SearchItem;
    public AudioClip    voice_EnemyDeath;
}
