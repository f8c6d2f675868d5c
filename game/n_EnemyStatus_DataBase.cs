/*
 * Holds an inspector-editable table of enemy entries, each with an id, a name, and atk and matk
 * values.
 */
using UnityEngine;

[System.Serializable]
public class EnemyStatusDB
{
	public int id_Enemy;
	public string name_Enemy = string.Empty;
	public int atk;
	public int matk;
}
[System.Serializable]
public class n_EnemyStatus_DataBase : MonoBehaviour
{
	public EnemyStatusDB[] enemyStatus_DB = new EnemyStatusDB[40];
	
	public virtual void Main()
	{
	}
}
