/*
 * Homing bolt like the skewed lightning bolt, but it launches straight along its facing and tracks
 * only during the first traceTime seconds. skew_Vector is simply the initial facing and is never
 * updated. While inside the window and a lock-on target exists, Update lerps yaw and pitch toward
 * a point heightTarget above the target and moves forward in local space. Otherwise it moves along
 * skew_Vector. It is destroyed after duration seconds.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_LightningBolt_GranStream_New : MonoBehaviour {
	//奥義Version
	//弾の初速度
	public float Speed = 5.0f;

	//射出された方向からの方向
	public Vector3 relativeDirection = Vector3.forward;

	//消えるまでの時間
	public float duration = 2.0f;

	//射撃した人の情報
	public string shooterTag = "Player";
	
	//ヒットエフェクト
	public GameObject hitEffect;
	
	//カーブの仕組みのための変数
	public float turnRate = 0.3f;
	public float turnAcceration = 0.2f;
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	
	//仰角演算形式にて..用変数
	public Vector3 N_absoluteDirection;
	public Vector3 N_vector = Vector3.up;
	public Vector3 skew_Vector;
	public float distance = 1.0f;
	public float timeCount;
	public float heightTarget = 1.5f;
	public Vector3 tH_vector = Vector3.up;
	public float traceTime = 3.0f;
	
	public virtual void Start () {
	
		//インプットHitEffect
		if(((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect){
			hitEffect = ((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect;
		}
		
		//攻撃発射方向を正面( 主にX軸方向 )に求める
		absoluteDirection = transform.rotation * relativeDirection;

		//最終的な弾発射方向を求める.
		skew_Vector = absoluteDirection;
		// This scaling happens once. The default becomes (0,1.5,0), which aims above the target's
		// pivot.
		tH_vector *= heightTarget;

		//弾移動//ターゲット方向に向けて発射する
		transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;

		//timeCount
		timeCount = Time.time;

		Destroy();
	}

	
    //毎フレーム
    public virtual void Update(){
		
		bool enemyExitece_flg = ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).enemyExistece_flg;
	
		// Tracking runs only before traceTime seconds have passed. After that the bolt moves along
		// the launch direction, even if it had turned, because skew_Vector is not updated.
		if(timeCount+ traceTime > Time.time){


			if(enemyExitece_flg && ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).enemiesLockOnNo_copy){
			
				GameObject enemiesLockOnNo_cash = ((SpringFollowCamera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).enemiesLockOnNo_copy;
				
				Vector3 Vector = enemiesLockOnNo_cash.transform.position + tH_vector - transform.position;
				Quaternion newRotation = Quaternion.LookRotation(Vector);

				float newY = newRotation.eulerAngles.y;
				float newX = newRotation.eulerAngles.x;

				float tagetY = transform.eulerAngles.y;
				float tagetX = transform.eulerAngles.x;

				// LerpAngle moves a fraction turnRate*deltaTime of the remaining angle. turnRate
				// grows by 0.2 per second while tracking, so turns tighten over time.
				tagetY = Mathf.LerpAngle(tagetY, newY, turnRate * Time.deltaTime);
				tagetX = Mathf.LerpAngle(tagetX, newX, turnRate * Time.deltaTime);
				Quaternion BulletQuaternion = Quaternion.Euler(tagetX, tagetY, 0);

				//Miスピードを付加する
				turnRate += turnAcceration * Time.deltaTime;




				transform.rotation = BulletQuaternion;

				// Local-space Translate moves along the rotation just set. The rotation stays as
				// it was when tracking stops.
				transform.Translate(new Vector3(0,0,Speed*Time.deltaTime));
				
			}else{
				//弾移動//ターゲットを発見できない場合は、ターゲット方向に向けて発射が継続される
				transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;	
			}
						
		}else{
			//最大の追跡時間後はターゲットを発見できなかったと同様の処理になる
			//弾移動//ターゲットを発見できない場合は、ターゲット方向に向けて発射が継続される
			transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;
		}
	}
	
	//Destroy
	public virtual void Destroy(){
		//一定時間後に自身を破壊
		Object.Destroy(gameObject, duration);
	}

	public virtual void Main(){

	}
	
	
}
