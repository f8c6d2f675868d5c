/*
 * Spawns a companion copy of magicPrefab at this object's pose and keeps it in dummyBullet.
 * Touching a "Player" trigger tells that copy to delete itself, while this object expires after
 * duration.
 */
using UnityEngine;
[System.Serializable]
public class n_D2_TypeShot : MonoBehaviour {
    public GameObject magicPrefab;	// 生成するプレハブインスタンス
	public float duration=6;//進行時間　秒単位
	public string shooterTag="Player";	// 発射者のタグ
	public GameObject hitEffect; // 着弾エフェクト
	public GameObject dummyBullet;

    // Use this for initialization
    public virtual void Start () {
        dummyBullet=(GameObject) Instantiate(magicPrefab,transform.position,transform.rotation);
        // The hit effect is overwritten only when BulletStatus has one, so a value set in the
        // inspector stays otherwise.
        if ( GetComponent<BulletStatus>().hitEffect ){hitEffect = GetComponent<BulletStatus>().hitEffect;} // あれば参照を代入
		Destroy();
	}

    // Destroy
	public virtual void Destroy(){
		Destroy( gameObject, duration );
	}

    //衝突
    public virtual void OnTriggerEnter(Collider other) {
	if(other.gameObject.tag == "Player"){
        // The spawned copy must carry n_DestroyTimeDuration, or this throws.
        dummyBullet.GetComponent<n_DestroyTimeDuration>().Delete();
        }
	}

    public virtual void Destroy_immediate(){
        // Removes the companion first, so it does not outlive this object.
        Destroy(dummyBullet);
		Destroy( gameObject);
	}

	public virtual void  Main (){}
}
