/*
 * Stationary zone that spawns a dummy effect from magicPrefab at its own pose and expires after
 * duration seconds. When it enters an Enemy trigger while imidiateDelete_flg is set, it calls
 * Delete on the dummy's n_DestroyTimeDuration.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_RagnaShade : MonoBehaviour {
	
	//移動機能を削除して、指定位置に指定期間滞在させるのに加えて、敵もしくは、攻撃対象と接触したら、
	//重複生成しているダミーのエフェクト生成用の弾を破壊する
	
	//ダミー弾の情報
	public GameObject magicPrefab;

	//サークル呪文//映像開始までの時間。それまでは、ダメージきてないのに、ワーって映像出たりするから、
	public float duration = 6.0f;
	
	//射撃した人の情報
	public string shooterTag = "Player";
	
	//ヒットエフェクト
	public GameObject hitEffect;
	
	//重複エフェクト抑制のためのダミーエフェクト
	public GameObject dummyBullet;
	/// <summary>
	/// This defaults to false, so enemy contact does nothing until the flag is enabled.
	/// </summary>
	public bool imidiateDelete_flg;
	
	public virtual void Start (){
		// The dummy is spawned without a parent, so it is not removed when this object expires.
		dummyBullet = (GameObject) Instantiate(magicPrefab, transform.position, transform.rotation);
		
		//インプットHitEffect
		if(((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect){
			hitEffect = ((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect;
		}
		
		Destroy();
	}
	

	
	//Destroy
	public virtual void Destroy(){
		//一定時間後に自身を破壊
		Object.Destroy(gameObject, duration);
	}
	
	
	//トリガーとの衝突判定
	public virtual void OnTriggerEnter(Collider other) {
		//ここまでくるともう存在意義がないので..
	
		//衝突対象が敵の場合	
		if(other.gameObject.tag == "Enemy" && imidiateDelete_flg) {

			((n_DestroyTimeDuration) dummyBullet.GetComponent(typeof(n_DestroyTimeDuration))).Delete();
		}
	}
	
	public virtual void Main(){

	}
	
}
