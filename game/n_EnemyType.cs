using UnityEngine;

/// <summary>
/// Marks an enemy with its type and database id.
/// </summary>
[System.Serializable]
public class n_EnemyType : MonoBehaviour {
	public ENEMY_TYPE enemyType;
	public int id_DB;
	
	public virtual 	void Main(){}
}
