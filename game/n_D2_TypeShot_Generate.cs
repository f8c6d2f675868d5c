/*
 * Carries a spawner forward along its facing and drops two copies of magicPrefab behind it. It
 * caches attack values from its own BulletStatus after 0.02 seconds and passes them to each copy
 * through Setting with "Enemy". Destruction after duration is scheduled at that same point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class n_D2_TypeShot_Generate : MonoBehaviour {
    public float Speed=20;          //速度
	public Vector3 relativeDirection=Vector3.forward;   //ドローン座標系からみた射撃方向ベクトル
	public float duration=1;//進行時間　秒単位
	public string shooterTag="Player";	// 発射者のタグ
	public GameObject magicPrefab;	// 生成するプレハブインスタンス
	/// <summary>
	/// Only the first two slots are filled by Start.
	/// </summary>
	public GameObject[] bulletShootout=new GameObject[3];
    public BulletStatus bulletStatus_cash;
    private int str_cash;
    private int matk_cash;
    public float heightGenerate=0.13f;
    public Vector3 downVector = Vector3.down;   //下降ベクトル回転防止

	//Initialize 
	public virtual IEnumerator Start (){
        bulletStatus_cash=(BulletStatus)GetComponent(typeof(BulletStatus));
        yield return new WaitForSeconds(0.02f);
        str_cash=bulletStatus_cash.atk_copy;
        matk_cash=bulletStatus_cash.matk_copy;
		// Scheduled before the spawn waits, so the 0.02 s delay, the two 0.2 s waits and the
		// spawns all run within one lifetime. A duration under about 0.42 s ends the coroutine
		// before the second spawn.
		Destroy();
        yield return new WaitForSeconds(0.2f);
        // Spawns at about 0.22 s. With the defaults the offset is 0.13 units straight down, and it
        // stays downward whatever this object's rotation is.
        bulletShootout[0]=(GameObject) Instantiate(magicPrefab,transform.position+heightGenerate*downVector,transform.rotation);
        bulletShootout[0].GetComponent<BulletStatus>().Setting(str_cash,matk_cash,"Enemy");
        yield return new WaitForSeconds(0.2f);
        // Spawns at about 0.42 s, from wherever the spawner has moved to by then.
        bulletShootout[1]=(GameObject) Instantiate(magicPrefab,transform.position+heightGenerate*downVector,transform.rotation);
        bulletShootout[1].GetComponent<BulletStatus>().Setting(str_cash,matk_cash,"Enemy");
	}

	//Update
	public virtual void Update (){
		// Worked out again every frame, so a change in rotation turns the path at once.
		Vector3 absoluteDirection = transform.rotation * relativeDirection; //地面座標系からの射撃方向
      transform.position += absoluteDirection * Speed * Time.deltaTime;
	}

    // Destroy
    public virtual void Destroy(){
		Destroy( gameObject, duration );
	}

	public virtual void  Main (){}
}
