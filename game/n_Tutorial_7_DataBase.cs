/*
 * MonoBehaviour exposing a serializable array of two TUTORI_7 entries, both slots initially null,
 * plus an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class n_Tutorial_7_DataBase : MonoBehaviour
{
	public TUTORI_7[] tutori7_DB;
    public n_Tutorial_7_DataBase()
    {
        this.tutori7_DB = new TUTORI_7[2];
    }
        
	public virtual void Main()
	{
	}
}
