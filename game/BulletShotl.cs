using UnityEngine;

/// <summary>
/// Enemy shot. n_Cancel_EnemyMagic removes it with Destroy_immediate.
/// </summary>
[System.Serializable]
public class BulletShotl : MonoBehaviour {

    public virtual void Destroy_immediate(){
		Destroy( gameObject);
	}

}
