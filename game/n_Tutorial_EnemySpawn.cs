/*
 * Each EnemySpawn call creates one copy of enemy_Prefab at this object's position and rotation.
 */
using UnityEngine;



[System.Serializable]

public class
n_Tutorial_EnemySpawn : MonoBehaviour
{
    public GameObject	enemy_Prefab;
    
    
    
    public virtual
    void
    EnemySpawn()
    {
        Instantiate( enemy_Prefab,
                     transform.position,
                     transform.rotation	);
    }





    public virtual
    void
    Main()
    {}
}
