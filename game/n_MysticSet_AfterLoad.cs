/*
 * After a load, looks up n_MysticSystem on the object tagged Player_Manage once at Start and calls
 * its SetAgain_Mystic.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class n_MysticSet_AfterLoad : MonoBehaviour
{
    public virtual void Start()
    {
        n_MysticSystem mysticSystem_cash = ((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem)));
        mysticSystem_cash.SetAgain_Mystic();
    }

    public virtual void Main()
    {
    }

    public n_MysticSet_AfterLoad()
    {
    }
}
