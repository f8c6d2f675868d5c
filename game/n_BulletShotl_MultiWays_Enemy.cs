/*
 * Moves an enemy projectile each frame along a slanted path: the facing-based firing direction
 * plus a sideways push perpendicular to it and to N_vector. Start works out that path once and
 * schedules self-destruction after duration. Touching a "Wall" trigger spawns the hit effect and
 * removes the bullet early.
 */
using UnityEngine;
[System.Serializable]
public class n_BulletShotl_MultiWays_Enemy : MonoBehaviour {
    public float Speed=20;          //速度
	public Vector3 relativeDirection=Vector3.forward;   //ドローン座標系からみた射撃方向ベクトル
	public float duration=1;//進行時間　秒単位
	public string shooterTag="Enemy";	// 発射者のタグ
	public GameObject hitEffect; // 着弾エフェクト
	public float distance=1;//効果範囲ランダム
	public Vector3 absoluteDirection;//地面座標系からの射撃方向
	public Transform tempTransform;
	public Vector3 N_absoluteDirection;//地面座標系からの射撃方向(自身の垂直方向)
	public Vector3 N_vector = Vector3.up;//上方向ベクトル
	public Vector3 skew_Vector;

	//Initialize 
	public virtual void Start (){
		// Requires a BulletStatus on the same object; this is read before anything else in Start.
		hitEffect = GetComponent<BulletStatus>().hitEffect; // 着弾エフェクトへの参照...攻撃事態に取得させる
		Destroy();
		absoluteDirection = transform.rotation * relativeDirection; //地面座標系からの射撃方向
      
        // With the defaults, a forward of (0,0,1) and an up of (0,1,0) give (1,0,0), a push to the
        // right. A direction parallel to N_vector gives a zero vector, so there is no sideways
        // part.
        N_absoluteDirection=Vector3.Cross(N_vector,absoluteDirection) ;
		N_absoluteDirection=N_absoluteDirection.normalized;//正規化

		// Not normalized, so the sideways part adds to the speed: with distance 1 the length is
		// about 1.41, or about 28 units per second at Speed 20.
		skew_Vector=absoluteDirection+N_absoluteDirection*distance;//地面座標系からみた射撃方向ベクトル＋横に向かう力の合成
	}

	//Update
	public virtual void Update (){
      transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;
	}

    // Destroy
	public virtual void Destroy(){
		Destroy( gameObject, duration );
	}

    //衝突
    public virtual void OnTriggerEnter(Collider other) {
        // Only objects tagged "Wall" stop the bullet; any other trigger is passed through.
        if(other.gameObject.tag=="Wall"){
         if( hitEffect ) Instantiate( hitEffect, transform.position, transform.rotation );

		 Destroy(gameObject);
        }
	}

    public virtual void Destroy_immediate(){
		Destroy( gameObject);
	}



	public virtual void  Main (){}
}
