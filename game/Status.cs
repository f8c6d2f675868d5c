/*
 * Holds a character's combat stats and runs its damage and death sequence. Start may spawn a
 * crystal object, which Update keeps above the body, and may overwrite stats from the level table.
 * OnDamage and OnMagicDamage turn a raw power into damage. When health reaches zero, the component
 * disables itself and the Death coroutine awards experience and quest progress, drops items and
 * destroys the object. gainEXP and LevelUp call each other so that surplus experience carries
 * across several levels.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Status : MonoBehaviour
{
	public int level = 1;

	public int atk;
	public int def;
	
	public int matk;
	public int mdef;
	
	public int exp;
	public int maxExp = 100;
	
	public float maxHealth = 100;
	public float health = 100;
	
	public int maxMana = 100;
	public int mana = 100;
	
	public int mysticPoint;
	
	public bool dead;
	
	/// <summary>
	/// Of these hidden bonuses, only addAtk and addMatk are written here, by CalculateStatus.
	/// </summary>
	[HideInInspector]
	public int addAtk;
	
	[HideInInspector]
	public int addDef;
	
	[HideInInspector]
	public int addMatk;
	
	[HideInInspector]
	public int addMdef;
	
	public Transform deathBody;
	
	
	/// <summary>
	/// Both are compared with the attribute id passed to the damage methods; weak is tested first,
	/// so if both match only the 1.3 multiplier applies.
	/// </summary>
	public int weak_attribute;		//弱点属性
	public int resist_attribute;	//耐性属性
	
	public int questBattle_ID;		//あるクエストの対象となる敵であるならばクエストIDを格納
	
	public n_GainEXP gain_EXP_cash;
	
	public AnimationClip hurtAnimation;
	public AnimationClip dieAnimation;
	
	
	//橋専用
	public bool crystal_flg;			//ダメージ判定発行有りならばこのチェックを入れて下さい。
	public GameObject Crystal_Prefab;	//ダメージ判定発行オブジェクトを格納
	public float crystalHeight;			//ダメージ判定オブジェクトをエネミー座標プラスどれだけの高さで発行するか
	public GameObject BulletCrystal;	//实体
	

	//チュートリアル専用
	public bool tutorial_flg;
	public GameObject tutorial_Controll_Prefab;
	public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;
	/// <summary>
	/// Start calls this only when tutorial_flg is set, the same condition under which Death uses
	/// the cached counter.
	/// </summary>
	public virtual  void Cash_Tutorial()
	{
		tutorial_Controll_Prefab = GameObject.FindGameObjectWithTag("Tutorial_Controll");
		tutorial_Controll_Cnt_cash = (n_Tutorial_Controll_Cnt)tutorial_Controll_Prefab.GetComponent(typeof(n_Tutorial_Controll_Cnt));
	}
	
	
	//エネミーの強さをセットする（4章以降突入後に使用）
	public virtual  void Enemy_LvSet_Exe()
	{
		// Keeps the prefab stats while mainBoss_DefeatCont is 6 or less or the mode is NORMAL;
		// otherwise it copies stats, experience and cash from the table row at the mode's enum
		// value.
		GameObject player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		if(((n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player))).mainBoss_DefeatCont <= 6){return;}//五章序盤が終わるまでは最低ステータスのままにしておく
		
		n_Enemy_LvSet_Manage enemy_LvSet_Manage_cash = (n_Enemy_LvSet_Manage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Enemy_LvSet_Manage));
		n_Enemy_LvSet_DB enemy_LvSet_DB_cash = (n_Enemy_LvSet_DB)enemy_LvSet_Manage_cash.Enemy_LvSet_DataBase_Prefab.GetComponent(typeof(n_Enemy_LvSet_DB));
		ENEMY_LV_SYSTEM enemy_LvSet = enemy_LvSet_Manage_cash.enemy_LvSet;
		if(enemy_LvSet == ENEMY_LV_SYSTEM.NORMAL){return;}//通常ならステータスはprefab値が採用される
			
			maxHealth = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_maxHealth;
			// Refilled so the enemy starts at the new maximum rather than at the prefab's health.
			health    = maxHealth;
			atk       = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_atk;
			def       = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_def;
			matk      = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_matk;
			mdef      = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_mdef;
			n_GainEXP gain_EXP_cash =  (n_GainEXP)GetComponent(typeof(n_GainEXP));
			gain_EXP_cash.expGain      = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_expGain;
			gain_EXP_cash.mysticExpGain= enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_mysticExpGain;
			// Needs itemDrop to hold at least three entries whose prefabs each carry n_AddCash;
			// all three get the same baseCash.
			n_DropItem dropItem_cash = (n_DropItem)GetComponent(typeof(n_DropItem));
			((n_AddCash)dropItem_cash.itemDrop[0].itemPrefab.GetComponent(typeof(n_AddCash))).baseCash = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_baseCash;
			((n_AddCash)dropItem_cash.itemDrop[1].itemPrefab.GetComponent(typeof(n_AddCash))).baseCash = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_baseCash;
			((n_AddCash)dropItem_cash.itemDrop[2].itemPrefab.GetComponent(typeof(n_AddCash))).baseCash = enemy_LvSet_DB_cash.enemy_LvSet_DataBase[(int)enemy_LvSet].set_baseCash;
		
	}
	
	

	public virtual void Start ()
	{
		gain_EXP_cash = (n_GainEXP)GetComponent(typeof(n_GainEXP));
		//橋専用
		if(crystal_flg){//ダメージ判定が必要ならば
			BulletCrystal =(GameObject)Instantiate(Crystal_Prefab, transform.position, transform.rotation);
		}
		Enemy_LvSet_Exe();
		if(tutorial_flg){Cash_Tutorial();}
	}
	
	//橋専用
	public virtual void DestroyCrystal(){
		if(BulletCrystal){//ダメージ判定が必要ならば
			Destroy(BulletCrystal);
		}
	}
	
	
	//橋専用
	public virtual  void Update () {
		// For example, a body at y 2 with crystalHeight 1.5 puts the crystal at y 3.5; the crystal
		// keeps the rotation it was spawned with.
		if(crystal_flg){//ダメージ判定が必要ならば
			Vector3 pos = transform.position;
			pos.y = pos.y + crystalHeight;
			BulletCrystal.transform.position = pos;
		}
	}
	
	/// <summary>
	/// Returns the damage dealt, or 0 once dead; the second argument is the attack's attribute id.
	/// </summary>
	public virtual  int OnDamage (int amount, int currentMystic_id_copyTemp)
	{
		if(dead){
			return 0;
		}
		else{
		// Crystal-flagged bodies play no hurt animation.
		if(!crystal_flg){
			animation.Play(hurtAnimation.name);
		}
		//calculate real hurt amount
		int power = amount;
		int cof = 3;
		// Power 50 against def 10 gives (50-10)*3 = 120, and 120/10 is integer 12, which times a
		// random 0.1 to 2.5 gives a result of 121 to 150.
		amount = (power - def) * cof;
		amount = (int)(amount + ((amount/10) * Random.Range(0.1f, 2.5f)));
		
		//calculate weak and resist attribute
		if(weak_attribute == currentMystic_id_copyTemp){
			amount = (int)(amount * 1.3f);
		}
		else if(resist_attribute == currentMystic_id_copyTemp){
			amount = (int)(amount * 0.5f);
		}
		
		
		// Any result under 10, including a negative one when def exceeds power, becomes a random 5
		// to 14, because the integer Random.Range excludes its maximum.
		if(amount < 10){
			amount = Random.Range(5, 15);
		}
		
		// Only results above 1000 are cut to 999; exactly 1000 passes through.
		if(amount > 1000){
			amount = 999;
		}
		
		
		
		health -= amount; // execute damage mechanism
		
		if(health <= 0)
		{
			health = 0;
			// Disabling stops Update, so the crystal stops following, but the Death coroutine
			// still runs because coroutines continue on a disabled component.
			enabled = false;
			dead = true;
			StartCoroutine(Death());
		}
		return amount;
	}
}
	
	/// <summary>
	/// Passes attribute id -1, so a multiplier applies only if weak or resist is set to -1.
	/// </summary>
	public virtual void ApplyDamage (float damage) { OnDamage((int)damage, -1); }

	public virtual int OnMagicDamage (int amount, int attributeMagic_id_copyTemp)
	{
		if(dead){
			return 0;
		}
		else{
		//calculate real hurt amount
		int power = amount;
		int cof = 3;
		amount = (power - mdef) * cof;
		amount = (int)(amount + ((amount/10) * Random.Range(0.1f, 2.5f)));
		
		//calculate weak and resist attribute
		if(weak_attribute == attributeMagic_id_copyTemp){
			amount = (int)(amount * 1.3f);
		}
		else if(resist_attribute == attributeMagic_id_copyTemp){
			amount = (int)(amount * 0.5f);
		}
		
		
		if(amount < 10){
			amount = Random.Range(5, 15);
		}

		if(amount > 1000){
			amount = 999;
		}

		
		
		health -= amount; // execute damage mechanism
		
		if(health <= 0)
		{
			health = 0;
			enabled = false;
			dead = true;
			StartCoroutine(Death());
		}
		return amount;
		}
	}
	
	public virtual  void Heal (int hp, int mp)
	{
		health += hp;
		
		if(health >= maxHealth)
		{
			health = maxHealth;
		}
		
		mana += mp;
		
		if(mana >= maxMana)
		{
			mana = maxMana;
		}
	}
	
	/// <summary>
	/// Started only by the damage methods, which return early once dead is set, so it runs once per
	/// object.
	/// </summary>
	public virtual  IEnumerator Death ()
	{
		
		//橋専用
		if(!crystal_flg){
			animation.Stop();
		}
		((AIset)GetComponent(typeof(AIset))).dead_flg_copy = true;
		
		GameObject se_AudioSystem_cash = GameObject.FindGameObjectWithTag("SE_AudioSystem");
		AudioSource se_AudioSource_cash = (AudioSource)se_AudioSystem_cash.GetComponent(typeof(AudioSource));
		n_pMenu_SE_DB pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)se_AudioSystem_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
		se_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.voice_EnemyDeath);
		
		//橋専用
		if(!crystal_flg){
			animation.Play(dieAnimation.name);
			// Waits for the die clip's length less 0.3 s before the rewards run; a 1.5 s clip
			// gives a 1.2 s wait.
			yield return new WaitForSeconds(animation[dieAnimation.name].length - 0.3f); 
		}else{
			yield return new WaitForSeconds(1f);
		}
		
		gain_EXP_cash.GetExp(); //撃破時の獲得経験値をプレイヤースクリプトに送る
		gain_EXP_cash.Add_QAEnemyProgress();
		
		((n_DropItem)GetComponent(typeof(n_DropItem))).DropItems();
		
		if(tutorial_flg){tutorial_Controll_Cnt_cash.Tutorial_Count_UP();}
		
		
		//橋専用
		if(crystal_flg){
			Destroy(BulletCrystal);
		}
		

		
		
		//参照していた敵を倒したらカメラは追いかけなくする
		((SpringFollowCamera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(SpringFollowCamera))).SendMessage("ReTake_Target");
		
		Destroy(gameObject);

	}

	/// <summary>
	/// With maxExp 100, exp 90 and a gain of 150, exp becomes 240, LevelUp(140) gives level 2 with
	/// maxExp 125, then gainEXP(0) reaches level 3 with maxExp 156 and 15 exp left over.
	/// </summary>
	public virtual  void gainEXP (int gain)
	{
		exp += gain;
		
		if(exp >= maxExp)
		{
			int remainingEXP = exp - maxExp;
			LevelUp(remainingEXP);
		}
	}

	public virtual  void LevelUp (int remainingEXP)
	{
		exp = 0;
		exp += remainingEXP;
		level ++;
		mysticPoint += 5;
		maxExp = (int)(1.25f * maxExp);
		maxHealth += 20;
		maxMana += 10;
		health = maxHealth;
		mana = maxMana;
		// Re-checks in case the carried experience already covers the new threshold.
		gainEXP(0);
	}

	/// <summary>
	/// Accumulates: every call adds atk and matk again, so two calls with atk 10 raise addAtk by
	/// 20.
	/// </summary>
	public virtual  void CalculateStatus ()
	{
		addAtk += atk;
		addMatk += matk;
	}
}
