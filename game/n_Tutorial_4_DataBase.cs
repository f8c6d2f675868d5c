/*
 * MonoBehaviour exposing a serializable array of two TUTORI_4 entries, both slots initially null,
 * plus an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class n_Tutorial_4_DataBase : MonoBehaviour
{
	public TUTORI_4[] tutori4_DB;
    public n_Tutorial_4_DataBase()
    {
        this.tutori4_DB = new TUTORI_4[2];
    }
        
	public virtual void Main()
	{
	}
}
