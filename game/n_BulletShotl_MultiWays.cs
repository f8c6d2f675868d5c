/*
 * Bullet that flies in a straight line, offset sideways from its facing. Start copies hitEffect
 * from n_BulletStatus without checking it, schedules destruction after duration seconds, and
 * computes skew_Vector once. Update moves along skew_Vector every frame. On entering a Wall
 * trigger it spawns the optional hit effect and destroys itself, unless onExit_flg is set.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_MultiWays : MonoBehaviour {
		
	//Miガード狛犬の両足で攻撃対象との衝突判定が過剰に行われるため//一定時間後には削除する	
	public bool onExit_flg;

	//弾の初速度
	public float Speed = 20;		

	//射出された方向からの方向
	public Vector3 relativeDirection = Vector3.forward;

	//消えるまでの時間
	public float duration = 1.0f;
	
	//射撃した人の情報
	public string shooterTag = "Player";
	
	//ヒットエフェクト
	public GameObject hitEffect;
	
	//弾発射方向から突き出る方向の距離
	public float distance = 1.0F;
	public Vector3 absoluteDirection;           //攻撃発射方向を正面( 主にX軸方向 )に求める
	public Transform tempTransform;
	//攻撃発射方向から突き出た方向に垂直になるベクトルを求める。
	public Vector3 N_absoluteDirection;
	public Vector3 N_vector = Vector3.up;
	public Vector3 skew_Vector;                 //最終的な弾発射方向を求める.
	
	public virtual void Start () {

		//弾発射パーティクルの場合、親プレファブ側に、初期設定処理をしてあるため、大元のインスタンス生成部分で、初期設定ができず、ここで設定することにした。
		//１６年３月３日
		hitEffect = ((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect;
		
		Destroy();
		
		
		//攻撃発射方向を正面( 主にX軸方向 )に求める
		//transform.rotationを文脈込で使用する。transform.rotation * relativeDirection;で
		absoluteDirection = transform.rotation * relativeDirection;

		//攻撃発射方向から突き出た方向に垂直になるベクトルを求める。
		N_absoluteDirection = Vector3.Cross(N_vector, absoluteDirection);

		// With distance 1 and facing (0,0,1), skew_Vector is (1,0,1). Its length is about 1.41, so
		// actual speed is about 28 when Speed is 20. A negative distance skews to the other side.
		N_absoluteDirection = N_absoluteDirection.normalized;

		//最終的な弾発射方向を求める.
		skew_Vector = absoluteDirection + N_absoluteDirection*distance;
	
	}
	
	
    //毎フレーム
    public virtual void Update(){
        //弾移動//ターゲット方向に向けて発射する
        transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;
	}

	
	//Destroy
	public virtual void Destroy(){
		//一定時間後に自身を破壊
		Object.Destroy(gameObject, duration);
	}	

	
	//トリガーとの衝突判定
	public virtual void OnTriggerEnter(Collider other) {
	
		//Miガード狛犬の両足で攻撃対象との衝突判定が過剰に行われるため
		if(onExit_flg) return;
	
		//衝突対象が壁の場合	
		if(other.gameObject.tag == "Wall") {
			if(hitEffect)    Instantiate(hitEffect, transform.position, transform.rotation);
			
			// This destroys the object at once, bypassing the duration timer.
			Object.Destroy(gameObject);
		}		
	}
	
	public virtual void Main(){

	}	

}
