/*
 * Casts a meteor-shower attack from the player's stats when this component starts. Start runs as a
 * coroutine: it finds the mystic database, the battle sound source, the current mystic id, the
 * player and its attack trigger, and optionally plays a cast sound. It then places up to two
 * magic-circle effects at the player's feet and works out a ceiling point ahead of, to the side of
 * and above this object. Twenty projectiles are spawned from that point in five waves of four,
 * each jittered in x and z by the generate-position table and given the player's str and matk.
 * Waves are intervalTime seconds apart, and the scene must contain objects tagged Player_Manage,
 * SE_AudioBattleSystem and Player.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_MeteorFall_Controll : MonoBehaviour
{
	/// <summary>
	/// Seconds between waves. Start waits after each of the first four waves, so with the default
	/// 0.2 the fifth wave spawns 0.8 seconds after the first.
	/// </summary>
	public float intervalTime = 0.2f;
	public GameObject magicGaObject;
	/// <summary>
	/// Read only when sizing the position arrays. The five waves below spawn twenty projectiles
	/// whatever this is set to.
	/// </summary>
	public int magicQuantity = 16;
	/// <summary>
	/// Start reads its n_Bullet_GeneratePosition_DB component. Entries 0 to 3 of
	/// bullet_Generate_DB_xz must exist, because every wave indexes all four.
	/// </summary>
	public GameObject MgBullet_GeneratePos_DB_Prefab;
	/// <summary>
	/// Overwritten in Start from the prefab above, so an inspector value here does not survive.
	/// </summary>
	public n_Bullet_GeneratePosition_DB MgBullet_GeneratePos_DB;

	/// <summary>
	/// Optional effects. Each is spawned only when assigned, at the player's position raised by
	/// mgc_GenerateHeight.
	/// </summary>
	public GameObject magicCircle1;
	public GameObject magicCircle2;
	public float mgc_GenerateHeight = 0.13f;

	/// <summary>
	/// Cached in Start from the object tagged Player.
	/// </summary>
	public GameObject player_cash;
	public n_AttackTrigger attackTrigger_cash;
	
	/// <summary>
	/// Turned by this object's rotation to get the forward direction. frontDistance is how far the
	/// ceiling point sits along it.
	/// </summary>
	public Vector3 relativeDirection = Vector3.forward;
	public float frontDistance = 6f;
	
	/// <summary>
	/// Applied in world space without rotation, both for the cross product and for the ceiling
	/// height offset.
	/// </summary>
	public Vector3 upVector = Vector3.up;
	public float rightDistance = 3f;
	
	public float ceilingHeight = 4f;
	
	/// <summary>
	/// Computed in Start as the normalized cross product of upVector and the rotated forward
	/// vector. Up (0,1,0) with forward (0,0,1) gives (1,0,0). If forward is parallel to up the
	/// cross product is zero, normalizing gives zero, and rightDistance then has no effect.
	/// </summary>
	public Vector3 rightVector;

	public AudioSource SEBattle_AudioSource_cash;
	public GameObject mysticDataBase_Prefab;	
	/// <summary>
	/// Filled in Start from the prefab that n_MysticSystem references. It supplies the cast sound
	/// table.
	/// </summary>
	public n_Mystic_DataBase mysticDataBase;
	/// <summary>
	/// Copied once in Start, so a change of the current mystic later in the barrage does not change
	/// which sound was chosen.
	/// </summary>
	public int currentMystic_id_copy;
	/// <summary>
	/// Index into SE_Mg_Gene for the chosen mystic. It must be in range when SE_flg is set.
	/// </summary>
	public int MgLV_No;
	public bool SE_flg;
	
	/// <summary>
	/// Returned as IEnumerator so Unity runs Start as a coroutine. Each yield pauses the barrage
	/// between waves while the game keeps running.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Fetches the n_MysticSystem on the Player_Manage object and reads the n_Mystic_DataBase
		// component on its prefab field.
		mysticDataBase = (
			(n_Mystic_DataBase)
			((GameObject.FindGameObjectWithTag("Player_Manage")).GetComponent(typeof(n_MysticSystem)) as n_MysticSystem).mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase))
			);	
		SEBattle_AudioSource_cash = (AudioSource)(GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource)));
		// Looks up n_MysticSystem on Player_Manage a second time, only to copy its current id.
		currentMystic_id_copy = ((n_MysticSystem)(GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem)) as n_MysticSystem)).currentMystic_id;
		// Plays the clip at mystic_DataBase[currentMystic_id_copy].SE_Mg_Gene[MgLV_No] as a
		// one-shot. Both indices must be valid or the lookup throws before anything spawns.
		if (SE_flg)	SEBattle_AudioSource_cash.PlayOneShot(mysticDataBase.mystic_DataBase[currentMystic_id_copy].SE_Mg_Gene[MgLV_No]);
		
		MgBullet_GeneratePos_DB = (
			(n_Bullet_GeneratePosition_DB)
			(MgBullet_GeneratePos_DB_Prefab.GetComponent(typeof(n_Bullet_GeneratePosition_DB)) as n_Bullet_GeneratePosition_DB) 
			);
		
		// Takes the first object found with the Player tag. Every later step depends on it and on
		// its n_AttackTrigger.
		player_cash = GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = ((n_AttackTrigger)(player_cash.GetComponent(typeof(n_AttackTrigger)) as n_AttackTrigger));
		// str and matk are read once here, so all twenty projectiles carry the stats the player
		// had at cast time, even if those stats change during the waves.
		var str_cash = attackTrigger_cash.str;
		var matk_cash = attackTrigger_cash.matk;
		
		
		// Uses the player's position, not this object's. With the player at y = 0 and the default
		// height, the circles appear at y = 0.13.
		var magicCircle_Pos = player_cash.transform.position;
		magicCircle_Pos.y += mgc_GenerateHeight;
		// The circles take this object's rotation rather than the player's.
		if(magicCircle1)	Object.Instantiate(magicCircle1, magicCircle_Pos, transform.rotation);
		if(magicCircle2)	Object.Instantiate(magicCircle2, magicCircle_Pos, transform.rotation);
		
		// Rotating relativeDirection makes the ceiling point follow this object's facing.
		var frontVector = transform.rotation * relativeDirection;
		rightVector = Vector3.Cross(upVector, frontVector);
		rightVector = rightVector.normalized;
		// With this object at the origin, no rotation and the defaults, the point is 3·(1,0,0) +
		// 6·(0,0,1) + 4·(0,1,0) = (3,4,6).
		var MeteorCelingPos = transform.position + rightDistance*rightVector + frontDistance * frontVector + ceilingHeight * upVector;
		
		Vector3[] magicPosition = new Vector3[Mathf.Max(magicQuantity, 20)]; //攻撃発生位置格納配列
		// Every slot starts at the same ceiling point. Each projectile's random jitter is added to
		// its own copy, so one slot's offset never moves another. The arrays hold at least the
		// twenty slots that the five waves below use, or magicQuantity slots if that is larger.
		for(int i = 0; i < magicPosition.Length; i++) {magicPosition[i] = MeteorCelingPos;}
		// Parallel to magicPosition: slot i holds the projectile spawned from magicPosition[i].
		GameObject[] bulletShootout = new GameObject[magicPosition.Length];
		
	//1wave目 4発//---▽
	//magicPosition[0]のx軸をランダムに補正
		magicPosition[0].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_max);
	//magicPosition[0]のz軸をランダムに補正
		magicPosition[0].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_max);
	//magicPosition[1]のx軸をランダムに補正
		magicPosition[1].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_max);
	//magicPosition[1]のz軸をランダムに補正
		magicPosition[1].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_max);
	//magicPosition[2]のx軸をランダムに補正
		magicPosition[2].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_max);
	//magicPosition[2]のz軸をランダムに補正
		magicPosition[2].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_max);
	//magicPosition[3]のx軸をランダムに補正
		magicPosition[3].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_max);
	//magicPosition[3]のz軸をランダムに補正
		magicPosition[3].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_max);

		// Wave 1 spawns slots 0 to 3, each jittered above by table entries 0 to 3. Only x and z
		// move, so every projectile starts at the ceiling height. Random.Range on floats includes
		// both ends, so an entry with x_min -1 and x_max 1 places x anywhere from 2 to 4 around
		// the example point (3,4,6). Each projectile takes this object's rotation, and Setting
		// hands it str, matk and "Player".
		bulletShootout[0] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[0], transform.rotation);
		((n_BulletStatus)(bulletShootout[0] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[1] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[1], transform.rotation);
		((n_BulletStatus)(bulletShootout[1] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[2] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[2], transform.rotation);
		((n_BulletStatus)(bulletShootout[2] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[3] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[3], transform.rotation);		
		((n_BulletStatus)(bulletShootout[3] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		// Suspends the coroutine for intervalTime before the next wave is built.
		yield return new WaitForSeconds (intervalTime);
	//1wave目  4発---△
		
	//2wave目 4発//---▽
	//magicPosition[4]のx軸をランダムに補正
		magicPosition[4].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_max);
	//magicPosition[4]のz軸をランダムに補正
		magicPosition[4].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_max);
	//magicPosition[5]のx軸をランダムに補正
		magicPosition[5].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_max);
	//magicPosition[5]のz軸をランダムに補正
		magicPosition[5].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_max);
	//magicPosition[6]のx軸をランダムに補正
		magicPosition[6].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_max);
	//magicPosition[6]のz軸をランダムに補正
		magicPosition[6].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_max);
	//magicPosition[7]のx軸をランダムに補正
		magicPosition[7].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_max);
	//magicPosition[7]のz軸をランダムに補正
		magicPosition[7].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_max);

		// Wave 2 jitters slots 4 to 7 with entries 0 to 3 again, so slot i always uses entry i mod
		// 4 and the four-point pattern repeats with fresh random offsets.
		bulletShootout[4] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[4], transform.rotation);
		((n_BulletStatus)(bulletShootout[4] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[5] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[5], transform.rotation);
		((n_BulletStatus)(bulletShootout[5] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[6] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[6], transform.rotation);
		((n_BulletStatus)(bulletShootout[6] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[7] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[7], transform.rotation);		
		((n_BulletStatus)(bulletShootout[7] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		// The second pause. Positions for wave 3 are only randomized after it ends.
		yield return new WaitForSeconds (intervalTime);
	//2wave目  4発---△	
		
	//3wave目 4発//---▽
	//magicPosition[8]のx軸をランダムに補正
		magicPosition[8].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_max);
	//magicPosition[8]のz軸をランダムに補正
		magicPosition[8].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_max);
	//magicPosition[9]のx軸をランダムに補正
		magicPosition[9].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_max);
	//magicPosition[9]のz軸をランダムに補正
		magicPosition[9].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_max);
	//magicPosition[10]のx軸をランダムに補正
		magicPosition[10].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_max);
	//magicPosition[10]のz軸をランダムに補正
		magicPosition[10].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_max);
	//magicPosition[11]のx軸をランダムに補正
		magicPosition[11].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_max);
	//magicPosition[11]のz軸をランダムに補正
		magicPosition[11].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_max);

		// Wave 3 spawns slots 8 to 11, which use entries 0 to 3 in the same order.
		bulletShootout[8] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[8], transform.rotation);
		((n_BulletStatus)(bulletShootout[8] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[9] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[9], transform.rotation);
		((n_BulletStatus)(bulletShootout[9] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[10] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[10], transform.rotation);
		((n_BulletStatus)(bulletShootout[10] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[11] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[11], transform.rotation);		
		((n_BulletStatus)(bulletShootout[11] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		// The third pause, before wave 4.
		yield return new WaitForSeconds (intervalTime);
	//3wave目  4発---△
		
	//4wave目 4発//---▽
	//magicPosition[12]のx軸をランダムに補正
		magicPosition[12].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_max);
	//magicPosition[12]のz軸をランダムに補正
		magicPosition[12].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_max);
	//magicPosition[13]のx軸をランダムに補正
		magicPosition[13].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_max);
	//magicPosition[13]のz軸をランダムに補正
		magicPosition[13].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_max);
	//magicPosition[14]のx軸をランダムに補正
		magicPosition[14].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_max);
	//magicPosition[14]のz軸をランダムに補正
		magicPosition[14].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_max);
	//magicPosition[15]のx軸をランダムに補正
		magicPosition[15].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_max);
	//magicPosition[15]のz軸をランダムに補正
		magicPosition[15].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_max);

		// Wave 4 spawns slots 12 to 15.
		bulletShootout[12] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[12], transform.rotation);
		((n_BulletStatus)(bulletShootout[12] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[13] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[13], transform.rotation);
		((n_BulletStatus)(bulletShootout[13] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[14] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[14], transform.rotation);
		((n_BulletStatus)(bulletShootout[14] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[15] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[15], transform.rotation);		
		((n_BulletStatus)(bulletShootout[15] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力

		// The fourth and final pause. Wave 5 has no wait after it.
		yield return new WaitForSeconds (intervalTime);
	//4wave目  4発---△
		
	//5wave目 4発//---▽
	//magicPosition[16]のx軸をランダムに補正
		magicPosition[16].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].x_max);
	//magicPosition[16]のz軸をランダムに補正
		magicPosition[16].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[0].z_max);
	//magicPosition[17]のx軸をランダムに補正
		magicPosition[17].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].x_max);
	//magicPosition[17]のz軸をランダムに補正
		magicPosition[17].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[1].z_max);
	//magicPosition[18]のx軸をランダムに補正
		magicPosition[18].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].x_max);
	//magicPosition[18]のz軸をランダムに補正
		magicPosition[18].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[2].z_max);
	//magicPosition[19]のx軸をランダムに補正
		magicPosition[19].x += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].x_max);
	//magicPosition[19]のz軸をランダムに補正
		magicPosition[19].z += Random.Range 
		(MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_min, MgBullet_GeneratePos_DB.bullet_Generate_DB_xz[3].z_max);

		// Wave 5 spawns slots 16 to 19, the last four of the twenty.
		bulletShootout[16] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[16], transform.rotation);
		((n_BulletStatus)(bulletShootout[16] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[17] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[17], transform.rotation);
		((n_BulletStatus)(bulletShootout[17] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		bulletShootout[18] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[18], transform.rotation);
		((n_BulletStatus)(bulletShootout[18] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		// After this spawn the coroutine ends. Nothing here destroys or disables this component,
		// and the magic circles and projectiles continue on their own.
		bulletShootout[19] = (GameObject)Object.Instantiate (magicGaObject, magicPosition[19], transform.rotation);		
		((n_BulletStatus)(bulletShootout[19] as GameObject).GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player"); //魔法弾にプレイヤーのステータス値を入力
		
	//5wave目  4発---△

	}
}
