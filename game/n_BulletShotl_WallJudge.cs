/*
 * Destroys its bullet, spawning an optional hit effect, when the bullet enters a trigger tagged
 * Wall. Setting onExit_flg suppresses this. Start replaces hitEffect with the one on
 * n_BulletStatus when that one is set.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_WallJudge : MonoBehaviour {

	//奥義Version

	//Miガード狛犬の両足で攻撃対象との衝突判定が過剰に行われるため//一定時間後には削除する	
	public bool onExit_flg;
	
	//ヒットエフェクト
	public GameObject hitEffect;
	
	public virtual void Start () {
	
		//インプットHitEffect
		if(((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect){
			hitEffect = ((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect;
		}
		
	}

	public virtual void OnTriggerEnter(Collider other) {
	
		//Miガード狛犬の両足で攻撃対象との衝突判定が過剰に行われるため
		if(onExit_flg) return;
	
		//衝突対象が壁の場合	
		if(other.gameObject.tag == "Wall") {

			if(hitEffect)    Instantiate(hitEffect, transform.position, transform.rotation);
			
			// This destroys the object immediately.
			Destroy(gameObject);
		}
	}
	
	public virtual void Main(){

	}
}
