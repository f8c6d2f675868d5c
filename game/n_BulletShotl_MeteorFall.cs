/*
 * Meteor piece that slides sideways and downward each frame at a random speed, then bursts when it
 * enters a Terrain trigger. Start reads hitEffect from n_BulletStatus and sets Speed. It schedules
 * destruction and caches the mystic database, the battle sound source and the current mystic id
 * from the Player_Manage and SE_AudioBattleSystem objects. On Terrain contact it spawns hitEffect,
 * plays the hit sound when SE_flg is set, and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_MeteorFall : MonoBehaviour {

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
	
	public GameObject meteroFall_Controll_cash;
	public n_MeteorFall_Controll meteorFall_Controll_script_cash;

	public Vector3 rightVector_cash;
	public float rightDistance = 2f;
	
	public Vector3 downVector = Vector3.down;
	public Vector3 upVector = Vector3.up;
	public float downDistance = 0.5f;
	
	//SE
	public AudioSource SEBattle_AudioSource_cash;

	//MysticDataBaseの所在
	public GameObject mysticDataBase_Prefab;
	public n_Mystic_DataBase mysticDataBase;
	public int currentMystic_id_copy;
	/// <summary>
	/// MgLV_No indexes SE_Mg_Hit for the hit sound, and SE_flg gates whether that sound plays.
	/// </summary>
	public int MgLV_No;
	public bool SE_flg;
	
	public virtual void Start () {

	
		//インプットHitEffect
		if(((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect){
			hitEffect = ((n_BulletStatus) GetComponent(typeof(n_BulletStatus))).hitEffect;
		}
	
		Speed = 6;
		
		// Random.Range with integer arguments excludes the maximum, so Speed ends between 6 and
		// 20.
		Speed += Random.Range(0, 15);

		Destroy();
		
		mysticDataBase = (n_Mystic_DataBase) ((n_MysticSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase));

		SEBattle_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));

		currentMystic_id_copy = ((n_MysticSystem) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).currentMystic_id;
	
	}
	
    //毎フレーム
    public virtual void Update(){
	
		//攻撃発射方向を正面( 主にX軸方向 )に求める
		Vector3 absoluteDirection = transform.rotation * relativeDirection;
		
		//攻撃発射方向から突き出た方向に垂直になるベクトルを求める。		
		Vector3 vector = Vector3.Cross(upVector, absoluteDirection);
		
		//vectorを変換
		vector = vector.normalized;
		
		
        // For facing (0,0,1), the sideways vector is (1,0,0), so moveVector is (2,-0.5,0), scaled
        // by Speed each second. The facing is re-read every frame, so rotating the object changes
        // the drift.
        Vector3 moveVector = rightDistance * vector + downDistance * downVector;
		
		transform.position = transform.position + moveVector * Speed * Time.deltaTime;
		
	}
	
	//Destroy
	public virtual void Destroy(){
		//一定時間後に自身を破壊
		Object.Destroy(gameObject, duration);
	}

	
	//トリガーとの衝突判定
	public virtual void OnTriggerEnter(Collider other) {
	
		//衝突対象が特定の場所の場合	
		if(other.gameObject.tag == "Terrain") {

			if(hitEffect)    Instantiate(hitEffect, transform.position, transform.rotation);
			
			//Miガード狛犬の両足で攻撃対象との衝突判定が過剰に行われるため
			#region SE
			if(SE_flg)	SEBattle_AudioSource_cash.PlayOneShot(mysticDataBase.mystic_DataBase[currentMystic_id_copy].SE_Mg_Hit[MgLV_No]);
			#endregion
			
			// Destroy is called with an argument here, so this removes the object at once instead
			// of after duration seconds.
			Destroy(gameObject);
		}		
	}
	
	public virtual void Main(){

	}	

}
