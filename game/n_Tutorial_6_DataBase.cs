/*
 * MonoBehaviour exposing a serializable array of two TUTORI_6 entries, both slots initially null,
 * plus an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class n_Tutorial_6_DataBase : MonoBehaviour
{
	public TUTORI_6[] tutori6_DB;
    public n_Tutorial_6_DataBase()
    {
        this.tutori6_DB = new TUTORI_6[2];
    }
        
	public virtual void Main()
	{
	}
}
