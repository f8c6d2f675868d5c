/*
 * Magic projectile that damages enemies it touches. Spawners call Setting right after Instantiate,
 * which fixes totalDamage and the shooter tag before Start runs. Start then takes the sound
 * database and the current mystic id from the object tagged Player_Manage, and may play a launch
 * sound. On entering an Enemy-tagged trigger it finds the enemy's status script by its
 * n_EnemyType, damages a living target and shows the result in a popup, then plays the effect and
 * sound, may make the enemy flinch, and destroys itself unless it penetrates. OnTriggerExit
 * repeats this only when onExit_flg is set.
 */
using UnityEngine;

/*------------------------------------------------------------------------

	
        弾丸のステータス確認
			
------------------------------------------------------------------------*/

[System.Serializable]
public class n_BulletStatus : MonoBehaviour {

	//突撃時停止対策
	public bool onExit_flg;

	/////
	public int damage = 10;
	public int damageMax = 20;
	/// <summary>
	/// Magic attack of the shooter; Setting replaces this default with its mag argument.
	/// </summary>
	private int playerAttack = 5;
	/// <summary>
	/// Damage passed to OnMagicDamage. Only Setting writes it, so a bullet that is never given
	/// Setting keeps its serialized value.
	/// </summary>
	public int totalDamage;
	public int variance = 15;
	public string shooterTag = "Player";
	public Transform Popup;
	public GameObject hitEffect;
	public bool flinch_flg;
	public bool penetrate_flg;
	private int popDamage;


	public AtkType AttackType = AtkType.Magic;
	public int attributeMagic_id;

	public AudioSource SEBattle_AudioSource_cash;
	public GameObject mysticDataBase_Prefab;
	/// <summary>
	/// Filled in Start from the player manager's prefab, not from mysticDataBase_Prefab on this
	/// component.
	/// </summary>
	[HideInInspector] public n_Mystic_DataBase mysticDataBase;
	[HideInInspector] public int currentMystic_id_copy;
	[HideInInspector] public int MgLV_No;
	public bool SE_flg;
	/// <summary>
	/// When true, the hit sound is skipped, while damage, effect and flinch still run.
	/// </summary>
	[HideInInspector] public bool Gr_Shield_flg = false;

	public virtual void Start () {
		//n_AttackTriggerにて攻撃のSetting()を紐付けた後
		//Playerの魔女状態確認。Playerが魔法を発射する魔法状態を確認する。SetParameter

		//弾丸発射者(プレイヤーを想定）に付けられたアタッチスクリプトn_MysticSystemの
		//mysticDataBaseを取得
		mysticDataBase = ((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase)) as n_Mystic_DataBase;
		//発射音をインスペクタにいれるため、方法をかえる
		SEBattle_AudioSource_cash = GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource)) as AudioSource;
		// Copied once here, so the hit sound later uses the mystic that was current when the
		// bullet started, even if the player switches afterwards.
		currentMystic_id_copy = ((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).currentMystic_id;
		// The launch sound comes from that mystic's database entry, indexed by MgLV_No.
		if(SE_flg) SEBattle_AudioSource_cash.PlayOneShot(mysticDataBase.mystic_DataBase[currentMystic_id_copy].SE_Mg_Gene[MgLV_No]);


		// Clamps variance into 1 to 100: for example, 150 becomes 100 and 0 becomes 1.
		if(variance>=100) variance=100;
		if(variance<=1) variance=1;
	}

	public virtual void Setting(int str, int mag, string tag) {
		playerAttack = mag;
		shooterTag = tag;
		// For example, with damage 10 and mag 12 the bullet carries 22.
		totalDamage = playerAttack + damage;
	}

	public virtual void OnTriggerEnter (Collider other) 
	{
		// Anything not tagged Enemy is ignored. An enemy whose type is neither NormalEnemy_1 nor
		// Boss_1 takes no damage, but still gets the effect and sound, and the bullet is still
		// removed.
		if (other.tag == "Enemy") {
			bool deadCheck_flg = false;
			Transform popup_cash = null;
			if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.NormalEnemy_1){

				deadCheck_flg = ((Status)other.GetComponent(typeof(Status))).dead;
				// A dead enemy gets no damage and no popup, yet the bullet below is still removed
				// unless it penetrates.
				if(deadCheck_flg==false){ 
					popup_cash = Instantiate(Popup, other.transform.position, transform.rotation) as Transform;
					popDamage = ((Status)other.GetComponent(typeof(Status))).OnMagicDamage(totalDamage, attributeMagic_id);
					// Only the displayed number is raised to at least 1: a return of 0 shows 1,
					// while the damage applied is whatever OnMagicDamage did.
					if(popDamage<1) popDamage=1;
					((n_DamagePopup)popup_cash.GetComponent(typeof(n_DamagePopup))).damage = popDamage;                                    

				}
			}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.Boss_1){

				deadCheck_flg = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).dead;
                if (deadCheck_flg == false) {
                    popup_cash = Instantiate(Popup, other.transform.position, transform.rotation) as Transform;
                    popDamage = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).OnMagicDamage(totalDamage, attributeMagic_id);
                    if (popDamage < 1)popDamage = 1;
                    ((n_DamagePopup)popup_cash.GetComponent(typeof(n_DamagePopup))).damage = popDamage;
                }
			}
			
			
		   //ヘビ系エフェクト使用「ParticleSimpleAremaster」
		   if (hitEffect) {
				GameObject bomb = (GameObject)Instantiate(hitEffect, transform.position, transform.rotation);
			
		    }
		    if(!Gr_Shield_flg) SEBattle_AudioSource_cash.PlayOneShot(mysticDataBase.mystic_DataBase[currentMystic_id_copy].SE_Mg_Hit[MgLV_No]);
			
			//敵のけぞり実装
			if (flinch_flg) {
				// Unit vector from the bullet to the enemy, so the enemy is pushed away from the
				// shot; a bullet at (0,0,0) and an enemy at (3,0,4) give (0.6,0,0.8).
				Vector3 hitDirection = (other.transform.position - transform.position).normalized;
				
				if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.NormalEnemy_1){
					//if Enemy_1
					(other.GetComponent(typeof(AIset)) as AIset).Flinch(hitDirection);
				}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.Boss_1){
					//if Boss_1
					(other.GetComponent(typeof(AIset_Boss1)) as AIset_Boss1).Flinch(hitDirection);
				}
				
			}
			
			//貫通魔法の場合は当たっても消えない
			if(!penetrate_flg){
				// A penetrating bullet stays alive and can go on to trigger on further enemies.
				Destroy (gameObject);
			}
			
		}
	}

	/// <summary>
	/// Same hit handling as OnTriggerEnter, used only when onExit_flg is set. A penetrating bullet
	/// with this flag applies its damage once on entering the same enemy and again on leaving it.
	/// </summary>
	public virtual void OnTriggerExit (Collider other) 
	{
		//突撃時停止対策
		//突撃核によるExit感知のON/OFF（敵魔法のみ）
		if(!onExit_flg)return;

		if (other.tag == "Enemy") {
			bool deadCheck_flg = false;
			Transform popup_cash = null;
			if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.NormalEnemy_1){
				
				deadCheck_flg = ((Status)other.GetComponent(typeof(Status))).dead;
				if(deadCheck_flg==false){ 
					popup_cash = Instantiate(Popup, other.transform.position, transform.rotation) as Transform;
					popDamage = ((Status)other.GetComponent(typeof(Status))).OnMagicDamage(totalDamage, attributeMagic_id);
					if(popDamage<1) popDamage=1;
					((n_DamagePopup)popup_cash.GetComponent(typeof(n_DamagePopup))).damage = popDamage;
				}
			}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.Boss_1){
				
				deadCheck_flg = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).dead;
                if (deadCheck_flg == false) {
                    popup_cash = Instantiate(Popup, other.transform.position, transform.rotation) as Transform;
                    popDamage = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).OnMagicDamage(totalDamage, attributeMagic_id);
                    if (popDamage < 1)popDamage = 1;
                    ((n_DamagePopup)popup_cash.GetComponent(typeof(n_DamagePopup))).damage = popDamage;
                }
			}
			
			//ヘビ系エフェクト使用「ParticleSimpleAremaster」
			if (hitEffect) {
				GameObject bomb = (GameObject)Instantiate(hitEffect, transform.position, transform.rotation);
				
			}
			if(!Gr_Shield_flg) SEBattle_AudioSource_cash.PlayOneShot(mysticDataBase.mystic_DataBase[currentMystic_id_copy].SE_Mg_Hit[MgLV_No]);
			
			//敵のけぞり実装
			if (flinch_flg) {
				Vector3 hitDirection = (other.transform.position - transform.position).normalized;
				
				if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.NormalEnemy_1){
					//if Enemy_1
					(other.GetComponent(typeof(AIset)) as AIset).Flinch(hitDirection);
				}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType==ENEMY_TYPE.Boss_1){
					//if Boss_1
					(other.GetComponent(typeof(AIset_Boss1)) as AIset_Boss1).Flinch(hitDirection);
				}
				
			}
			
			//貫通魔法の場合は当たっても消えない
			if(!penetrate_flg){
				Destroy (gameObject);
			}
		}
	}
}
