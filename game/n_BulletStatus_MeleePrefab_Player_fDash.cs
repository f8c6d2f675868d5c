using UnityEngine;

/// <summary>
/// Forward-dash version of the melee hit volume. The damage flow is the same, but every hit plays
/// the single SE_Hit_FDash sound.
/// </summary>
[System.Serializable]
public class n_BulletStatus_MeleePrefab_Player_fDash : MonoBehaviour {
	
	public int		damage		= 10;
	public int		damageMax	= 20;		//For random purposes

	private int		playerAttack	= 5;	//Damage the projectile will hit for
	public int		totalDamage;				//playerAttack + damage
	public int		variance	= 15;		//For random purposes
	
	public string	shooterTag	= "Enemy";				//Check objects we can hit via this T.
	public Transform Popup;									//to access the dmg popup obj
	
	public bool		flinch = false;							// the target can fulinch from impact
	public bool		penetrate = false;						// the bullet or shell penetrates othing.
	
	private	int 	popDamage;								//to dusplay
	
	public AtkType	AttackType = AtkType.Physic;			//çUåÇÇÃéÌï  ï®óùçUåÇÅ@ñÇñ@çUåÇ
	
	public n_Mystic_DataBase		mysticDataBase;			// ñÇñ@ÇçÏÇÈÉLÉÉÉâÉNÉ^[ÇÃÉpÉâÉÅÅ[É^Å[ÇÃÉfÅ[É^ÉxÅ[ÉX
	
	public	int		c_copy;
	public	int		currentMystic_id_copy;	// Ç÷Çﬂ
	
	// Åöàska ÉLÉÉÉbÉVÉÖÉTÅ[É`ópÉäÉXÉg * ô P_V ÇÃîÕàÕç≈ìKâª
	public	GameObject				voiceSystem_Player_Obj_cash;			// É{ÉCÉXä«óùÉVÉXÉeÉÄÇ÷ópÇëÉÇË
	public	n_VoiceSystem_Player	voiceSystem_Player_cash;				// É{ÉCÉXä«óùÉVÉXÉeÉÄÇ÷ópÇëÉÇË
	public	n_Player_AtkVoice_DB	player_AtkVoice_DB_cash;				// Åö
	public	AudioSource				SEBattle_AudioSource_cash;				// SEä«óù    
	
	
	/// <summary>
	/// Both tagged objects must exist when Start runs, because a missing tag gives null here.
	/// </summary>
	public virtual void VoiceData_Cash(){
		voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		voiceSystem_Player_cash = (n_VoiceSystem_Player)voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));
		
		player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB));
		SEBattle_AudioSource_cash = ((AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource)));
	}
	// Åöend
	
	public virtual void Start () {
		
		// The combo step is read once at spawn. The dash hit sound does not depend on it.
		c_copy = ((n_AttackTrigger)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_AttackTrigger))).c;				//Ç∑ÇÆÇÃÉRÉìÉ{ÉpÉ^Å[Ç©ÇÁóò pÉåÉCÉÑÅ[ÇÃÉRÉìÉ{ë£ÇÃílÇóò
		mysticDataBase = (n_Mystic_DataBase)((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).mysticDataBase_Prefab.GetComponent(typeof(n_Mystic_DataBase));
		// The mystic id is fixed at spawn. It indexes mystic_DataBase and must be within that
		// table.
		currentMystic_id_copy = ((n_MysticSystem)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_MysticSystem))).currentMystic_id;
		
		//Restricts the constraints of the variance (1 to 100)
		if(variance >= 100){	//between 1 and 100
			variance = 100;
		}
		if(variance <= 1){
			variance = 1;
		}
		// Åö
		VoiceData_Cash();
	}
	
	// Åöãﬂê⁄ä÷åW
	public virtual void Setting ( int str, int mag, int currentMystic_id_copyTemp) {			// äGÇÃAttackÇ∆åªèÛÇÃóDêÊÇÕdamageÇ≈ÇÕÇ»Ç≠playerAttackÅiê∏ê_óÕÅjÇ…äÑÇËìñÇƒÇÈâ»èä
		playerAttack = str;
		// The magic bonus is a tenth of mag, truncated. For example, str 20 and mag 9 give
		// (int)(20 + 0.9) = 20.
		playerAttack = (int)(playerAttack + mag * 0.1f);	// ñÇóÕÇÕÇ∆ÇËÇ†Ç¶Ç∏ 0.1í{ÇµÇƒÇ®Ç≠
		
		// totalDamage is written only here, so Setting must run before the first enemy contact.
		totalDamage = playerAttack;
	}
	// Åöend
	
	
			 
	//When the bullet or shell strikes something.
	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.tag == "Enemy"){
			bool	dead;						// AI_Set_1óp
			dead = false;
			Transform t=null;
			
			// Only NormalEnemy_1 and Boss_1 take damage. Other Enemy types still get the spark and
			// sound, and still consume the volume.
			if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType == ENEMY_TYPE.NormalEnemy_1){	// ó‡ï®Ç¡ÇƒNormal¶NormalEnemy_2èCê≥
				dead = ((Status)other.GetComponent(typeof(Status))).dead;
				if(!dead){
					// The popup and damage apply only to a living target.
					t = (Transform)Instantiate( Popup, other.transform.position, transform.rotation);
					// 5/30 ñÇñ@éÌï  â¡Ç¶ÇƒÇ›ÇÈ
					popDamage = ((Status)other.GetComponent(typeof(Status))).OnDamage(totalDamage, currentMystic_id_copy);	//popDamageÇâ∫çÇŸë Üˆíu
					
					// The displayed damage never drops below 1.
					if(popDamage < 1){		// í«â¡
						popDamage = 1;
					}
					((n_DamagePopup)t.GetComponent(typeof(n_DamagePopup))).damage = popDamage;
				}
			}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType == ENEMY_TYPE.Boss_1){	// í«â¡
				dead = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).dead;
				if(!dead){
					t = (Transform)Instantiate( Popup, other.transform.position, transform.rotation);
					// 5/30 ñÇñ@éÌï  â¡Ç¶ÇƒÇ›ÇÈ
					popDamage = ((Status_Boss1)other.GetComponent(typeof(Status_Boss1))).OnDamage(totalDamage, currentMystic_id_copy);	//popDamageÇâ∫çÇŸë Üˆíu
					
					if(popDamage < 1){		// í«â¡
						popDamage = 1;
					}
					((n_DamagePopup)t.GetComponent(typeof(n_DamagePopup))).damage = popDamage;
				}
			}
			
				// The spark appears 1.3 units ahead of the volume, whether or not the target was
				// alive.
				if(mysticDataBase.mystic_DataBase[currentMystic_id_copy].saberParticle){
					GameObject	saberParticleObj;													  
					saberParticleObj = (GameObject)Instantiate( mysticDataBase.mystic_DataBase[currentMystic_id_copy].saberParticle, this.transform.TransformPoint( Vector3.forward * 1.3f) , transform.rotation);
				}	
			if(currentMystic_id_copy == 0){
				SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_Hit_FDash);
			}else{
				SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_Hit_FDash);
			}
			
			if (flinch) {
				Vector3	d;
				// The target is pushed directly away from the hit volume.
				d = (other.transform.position - transform.position).normalized;		//Clculate the direction from the player to the target.
				if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType == ENEMY_TYPE.NormalEnemy_1){	// ó‡ï®Ç¡ÇƒNormal¶NormalEnemy_2èCê≥
					((AIset)other.GetComponent(typeof(AIset))).Flinch(d);		//Knock the target down.
				}else if(((n_EnemyType)other.GetComponent(typeof(n_EnemyType))).enemyType == ENEMY_TYPE.Boss_1){	// ó‡
					((AIset_Boss1)other.GetComponent(typeof(AIset_Boss1))).Flinch(d);			//Knock the target down.
				}
			}
			
			// Without penetrate, the first enemy contact destroys the volume, so only one target
			// is hit.
			if(!penetrate){								// If ther penetrate variable is not enabled 
				Destroy(gameObject);					//Destroy this prefab when it hits its target.
			}
		}
	}
	// Åöend
	
	public virtual void Main () {}
}
