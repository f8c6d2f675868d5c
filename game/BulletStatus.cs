/*
 * Fires the bullet's launch sound when it appears, takes its damage from a Setting call made by
 * whatever spawned it, and reacts to trigger contacts. On touching the Player it sends the damage
 * to the player manager and shows the returned amount in a popup. It can also spawn a hit effect,
 * play a sound and make the player flinch. Shield contacts only show the effect and sound. Unless
 * penetrate is set, either contact destroys the bullet.
 */
using UnityEngine;

[System.Serializable]
public class BulletStatus : MonoBehaviour
{
	public int damage = 10;   //dmg=素材
	public int damageMax = 20;//素材＋α
	/// <summary>
	/// Replaced in Setting by either str or mag; totalDamage copies it there.
	/// </summary>
	private int playerAttack = 5;		// 攻撃用基礎ステータス
	/// <summary>
	/// Written only by Setting; this is the amount passed to the player manager on a hit.
	/// </summary>
	public  int totalDamage;			// 攻撃力計算結果
	public  int variance = 15  ;
	public  string shooterTag = "Enemy";
	public Transform Popup ;
	public GameObject hitEffect;
	public bool flinch;
	public bool penetrate;
	/// <summary>
	/// Value returned by OnDamage or OnMagicDamage, raised to at least 1 before it is shown.
	/// </summary>
	private int popDamage;			// ポップアップ用ダメージ
	public AtkType AttackType = AtkType.Physic;
	public int atk_copy ;
	public int matk_copy ;
	public AudioSource SEBattle_AudioSource_cash ;
	public AudioSource SE_EnemyMG_Gene_AudioSource_cash ;
	/// <summary>
	/// Chooses which audio source plays the launch sound; hit sounds always use the battle source.
	/// </summary>
	public bool MG_flg ;
	public AudioClip attackSE_Gene;	//アタック効果音
	public AudioClip hitSE;	//ヒット効果音
	
	public virtual void Start(){
		SEBattle_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag( "SE_AudioBattleSystem" ).GetComponent( typeof( AudioSource ));
		// The generator source is looked up only when MG_flg is set, so it stays unassigned
		// otherwise.
		if( MG_flg )SE_EnemyMG_Gene_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag( "SE_EnemyMG_Gene_AudioSystem" ).GetComponent( typeof( AudioSource ));
		if( MG_flg ){
			if( attackSE_Gene )SE_EnemyMG_Gene_AudioSource_cash.PlayOneShot(attackSE_Gene);	// 効果音
		}
		else{
			if (attackSE_Gene)SEBattle_AudioSource_cash.PlayOneShot(attackSE_Gene);	// 効果音
		}
		// Clamps variance into 1..100, e.g. 150 becomes 100 and 0 becomes 1.
		if (variance>=100)variance=100;
		if (variance<=1)variance=1;
	}
	
	/// <summary>
	/// Called by the spawner right after Instantiate. Physic bullets use str and any other AtkType
	/// uses mag, e.g. Setting(12, 30, "Enemy") on a magic bullet gives totalDamage 30.
	/// </summary>
	public virtual void Setting( int str , int mag , string tag ){
		if (AttackType == AtkType.Physic)playerAttack = str ;
		else playerAttack = mag ;
		shooterTag = tag ;
		totalDamage = playerAttack;	// 攻撃力計算
	}

	public virtual void OnTriggerEnter( Collider other ) {
		if( other.tag == "Player" ){
			// Physic damage goes through OnDamage and every other type through OnMagicDamage; the
			// popup shows whatever value comes back.
			if (AttackType == AtkType.Physic)popDamage = ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ))).OnDamage( totalDamage );
			else popDamage = ((n_Player_Status_Manage)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Player_Status_Manage ))).OnMagicDamage( totalDamage );
			Transform popupObject = null ;
			popupObject = (Transform)Instantiate( Popup , gameObject.transform.position , gameObject.transform.rotation );			// ポップアップ表示
			// Keeps the popup at 1 or more, e.g. a returned 0 is shown as 1.
			if(popDamage<1)popDamage = 1 ;
			((n_DamagePopup)popupObject.GetComponent( typeof( n_DamagePopup ))).damage = popDamage ;
			if( hitEffect )Instantiate( hitEffect, transform.position, transform.rotation );				// ヒットエフェクトが入っていたら実行
			if (hitSE)SEBattle_AudioSource_cash.PlayOneShot(hitSE);	// 効果音
			if( flinch ){
				Vector3 normalvec = Vector3.zero ;
				// Unit vector from the bullet to the collider it hit, including height, handed to
				// Flinch on the Player-tagged object.
				normalvec = ( other.transform.position - transform.position ).normalized ;
				((n_AttackTrigger)GameObject.FindGameObjectWithTag( "Player").GetComponent( typeof( n_AttackTrigger ))).Flinch( normalvec );// 怯み実行
			}
			// A penetrating bullet survives and can hit again on a later trigger entry.
			if( !penetrate )Destroy( gameObject );
		}
		else if( other.tag == "shield"){
			if( hitEffect )Instantiate( hitEffect, transform.position, transform.rotation );
			if (hitSE)SEBattle_AudioSource_cash.PlayOneShot(hitSE);	// 効果音
			if( !penetrate )Destroy( gameObject );
		}
	}
	
	public virtual void Main (){}
}
