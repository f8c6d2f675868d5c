/*
 * Places spell effects when it spawns and removes itself after duration seconds, or sooner when it
 * enters a Wall trigger. Nothing here moves it, and Speed is never read. The magic circles go at
 * the player's position raised by mgc_GenerateHeight. magicEffect goes ahead of this object along
 * its facing.
 */
using UnityEngine;

[System.Serializable]
public class n_BulletShotl_IcecleBlaze : MonoBehaviour {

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
	public GameObject magicEffect;	

	public float distance = 9.1f;	
	public Vector3 downVector = Vector3.down;
	public float downdistance = 0.3f;

	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f;
		
	public virtual void Start () {

		// Destruction is scheduled before anything else, so the object still expires after
		// duration seconds even if a later step in Start fails.
		Destroy();
		
		Vector3 blaze_Vector = GameObject.FindGameObjectWithTag("Player").transform.position;
		blaze_Vector.y = blaze_Vector.y + mgc_GenerateHeight;


		if(magicCircle1)	Instantiate(magicCircle1, blaze_Vector, transform.rotation);
		if(magicCircle2) 	Instantiate(magicCircle2, blaze_Vector, transform.rotation);


		////////////////- 攻撃発射方向からN_distance前の数値を正面に求める -////////////////
		Vector3 nSpawnVector = transform.position + transform.rotation * relativeDirection * distance + downVector * downdistance;
		
		// The offset is distance along the facing plus downdistance along downVector. With the
		// defaults and no rotation, that is (0, -0.3, 9.1) from this object.
		Instantiate(magicEffect, nSpawnVector, transform.rotation);
	
	}
	
	//Destroy
	public virtual void Destroy(){
		//一定時間後に自身を破壊
		Object.Destroy(gameObject, duration);
	}

	
	//トリガーとの衝突判定
	public virtual void OnTriggerEnter(Collider other) {
	
		//衝突対象が壁の場合	
		if(other.gameObject.tag == "Wall") {

			// The hit effect is optional, but the object is destroyed either way.
			if(hitEffect)    Instantiate(hitEffect, transform.position, transform.rotation);
			
			Destroy(gameObject);
		}		
	}
	
	public virtual void Main(){

	}	

}
