/*
 * MonoBehaviour exposing a serializable array of two TUTORI_5 entries, both slots initially null,
 * plus an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class n_Tutorial_5_DataBase : MonoBehaviour
{
	public TUTORI_5[] tutori5_DB;
    public n_Tutorial_5_DataBase()
    {
        this.tutori5_DB = new TUTORI_5[2];
    }
        
	public virtual void Main()
	{
	}
}
