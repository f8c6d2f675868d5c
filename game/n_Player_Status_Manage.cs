/*
 * Tracks the player's level, experience, combat stats, HP, MP and battle points, and applies
 * damage, healing, MP regeneration and level-ups to them. Awake records the unscaled maxima. Start
 * then finds scene objects by tag and scales HP and MP by the current character's database entry,
 * and LevelUp repeats that scaling. Update copies the main menu flag every frame so MP
 * regeneration pauses while the menu is open. Lethal damage raises the dead flags and starts
 * Death, which plays a voice and animation and then hands off to the free-battle controller or the
 * inventory's return-home routine.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

#pragma warning disable 109

[Serializable]
public class n_Player_Status_Manage : MonoBehaviour
{
	/// <summary>
	/// MP regained per second during auto regeneration, used when maxMagicPoint is exactly 120; the
	/// next four fields match 110, 100, 70 and 50.
	/// </summary>
	public float coefficient_HealMp_120;

	public float coefficient_HealMp_110;

	public float coefficient_HealMp_100;

	public float coefficient_HealMp_70;

	public float coefficient_HealMp_50;

	/// <summary>
	/// Fixed amounts added to atk, def, matk and mdef on every level-up.
	/// </summary>
	public int lvUp_atk;

	public int lvUp_def;

	public int lvUp_matk;

	public int lvUp_mdef;

	/// <summary>
	/// Fraction of max HP gained per level; 0.055 turns 100 into 105 after the int cast.
	/// </summary>
	public float LvUp_Hp_Coefficient;

	/// <summary>
	/// While this or FB_Battle_After_flg is set, both damage methods change nothing and return 0.
	/// </summary>
	public bool wingReturn_flg;

	/// <summary>
	/// When set, any hit that leaves HP at or under 200 sets HP to 200.
	/// </summary>
	public bool tutorial_Dmg_flg;

	public bool Load_JustAgter_flg;

	public float coefficient_LvUp;

	public int th_Needed_Exp;

	public int level;

	public int atk;

	public int def;

	public int matk;

	public int mdef;

	public int exp;

	/// <summary>
	/// Running experience total at which the next level-up fires; exp is never reset, so this keeps
	/// rising.
	/// </summary>
	public int maxExp;

	public int maxHitPoint;

	public int hitPoint;

	/// <summary>
	/// Max HP before the character-database HP coefficient; LevelUp grows this and derives
	/// maxHitPoint from it.
	/// </summary>
	public int base_maxHitPoint;

	public float maxMagicPoint;

	public float magicPoint;

	public float base_maxMagicPoint;

	public int battlePoint;

	public bool dead_flg;

	/// <summary>
	/// Set with dead_flg on lethal damage and cleared by Death, so the return-home branch runs once
	/// per death.
	/// </summary>
	private bool dead_Process_flg;

	/// <summary>
	/// Totals used in combat: the damage methods subtract addDef and addMdef. CalculateStatus adds
	/// the base stats onto them without clearing them.
	/// </summary>
	public int addAtk;

	public int addDef;

	public int addMatk;

	public int addMdef;

	public bool menuMain_copy_flg;

	/// <summary>
	/// True while MP regenerates; set when MP falls to 1 or less, cleared once MP reaches its
	/// maximum.
	/// </summary>
	public bool autoHealMp_flg;

	public n_Inventory_Equip inventoryEquip_copy;

	public GameObject charDB_Prefab_cash;

	public n_CharDB charDB_cash;

	public GameObject LevelUp_PopUp_Prefab;

	public bool FB_Battle_After_flg;

	public GameObject teleportParticle1;

	public GameObject teleportParticle2;

	public GameObject mainCamera_cash;

	public FadeInOut_White fadeInOut_White_cash;

	public GameObject player_Manage_cash;

	public n_Menu_Main menu_Main_cash;

	public n_StatusWindow statusWindow_cash;

	public n_Inventory_Equip inventory_Equip_cash;

	public n_MysticSystem mysticSystem_cash;

	public n_QuestManage_Player questManage_Play_cash;

	public n_HealthBar healthBar_cash;

	public string next_SceneField_Name;

	public n_CharInfo charInfo_cash;

	public GameObject voiceSystem_Player_Obj_cash;

	public n_VoiceSystem_Player voiceSystem_Player_cash;

	public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;

	public n_Player_MgVoice_DB player_MgVoice_DB_cash;

	public AudioSource audioSource_Player_cash;

	public AudioSource pSE_AudioSource_cash;

	public n_pMenu_SE_DB pMenu_SE_DB_cash;

	/// <summary>
	/// Defaults; values saved on the component in a scene or prefab replace these when Unity
	/// deserializes it.
	/// </summary>
	public n_Player_Status_Manage()
	{
		this.lvUp_atk = 2;
		this.lvUp_def = 2;
		this.lvUp_matk = 2;
		this.lvUp_mdef = 2;
		this.LvUp_Hp_Coefficient = 0.055f;
		this.coefficient_LvUp = 1.25f;
		this.level = 1;
		this.atk = 4;
		this.def = 5;
		this.matk = 8;
		this.mdef = 7;
		this.maxExp = 100;
		this.maxHitPoint = 100;
		this.hitPoint = 100;
		this.maxMagicPoint = 100f;
		this.magicPoint = 100f;
	}

	/// <summary>
	/// Caches the player voice databases and AudioSource. Death reads player_AtkVoice_DB_cash and
	/// audioSource_Player_cash, so this must run before the player can die.
	/// </summary>
	public virtual void VoiceData_Cash()
	{
		this.voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		this.voiceSystem_Player_cash = (n_VoiceSystem_Player)this.voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));
		this.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)((Component)this.voiceSystem_Player_cash.player_AtkVoice_DB_cash).GetComponent(typeof(n_Player_AtkVoice_DB));
		this.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)((Component)this.voiceSystem_Player_cash.player_MgVoice_DB_cash).GetComponent(typeof(n_Player_MgVoice_DB));
		this.audioSource_Player_cash = (AudioSource)this.voiceSystem_Player_Obj_cash.GetComponent(typeof(AudioSource));
	}

	/// <summary>
	/// Caches the SE AudioSource and the menu sound database reached through n_SE_AudioSystem; Heal
	/// and LevelUp play through these.
	/// </summary>
	public virtual void Cash_SE_AudioSystem()
	{
		this.pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
		this.pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)((Component)this.pSE_AudioSource_cash).GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
	}

	public virtual void Cash_CharDB()
	{
		this.charDB_cash = (n_CharDB)GameObject.FindGameObjectWithTag("CharDB").GetComponent(typeof(n_CharDB));
	}

	/// <summary>
	/// Awake runs before Start, so these keep the inspector or constructor maxima before Start
	/// applies the character coefficients.
	/// </summary>
	public virtual void Awake()
	{
		this.base_maxHitPoint = this.maxHitPoint;
		this.base_maxMagicPoint = this.maxMagicPoint;
	}

	public virtual void Start()
	{
		this.inventoryEquip_copy = (n_Inventory_Equip)((Component)this).GetComponent(typeof(n_Inventory_Equip));
		this.inventoryEquip_copy.SetValueEquip();
		this.charDB_Prefab_cash = GameObject.FindGameObjectWithTag("CharDB");
		this.charDB_cash = (n_CharDB)this.charDB_Prefab_cash.GetComponent(typeof(n_CharDB));
		this.charInfo_cash = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		this.menu_Main_cash = (n_Menu_Main)((Component)this).GetComponent(typeof(n_Menu_Main));
		// Max HP is multiplied and max MP is offset by the character entry, and current values
		// keep their ratio to max. Base HP 100, coefficientHP 0.2 and HP 50 give max 120 and HP
		// 60.
		float newMaxHp = (float)this.base_maxHitPoint * (1f + this.charDB_cash.char_DB[this.charInfo_cash.model_YousoNo].coefficientHP);
		float newMaxMp = this.base_maxMagicPoint + this.charDB_cash.char_DB[this.charInfo_cash.model_YousoNo].correctMaxMagicPoint;
		this.hitPoint = (int)((float)this.hitPoint * newMaxHp / (float)this.base_maxHitPoint);
		this.magicPoint = this.magicPoint * newMaxMp / this.base_maxMagicPoint;
		this.maxHitPoint = (int)newMaxHp;
		this.maxMagicPoint = newMaxMp;
		this.mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
		this.fadeInOut_White_cash = (FadeInOut_White)this.mainCamera_cash.GetComponent(typeof(FadeInOut_White));
		this.player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		this.menu_Main_cash = (n_Menu_Main)this.player_Manage_cash.GetComponent(typeof(n_Menu_Main));
		this.statusWindow_cash = (n_StatusWindow)this.player_Manage_cash.GetComponent(typeof(n_StatusWindow));
		this.inventory_Equip_cash = (n_Inventory_Equip)this.player_Manage_cash.GetComponent(typeof(n_Inventory_Equip));
		this.mysticSystem_cash = (n_MysticSystem)this.player_Manage_cash.GetComponent(typeof(n_MysticSystem));
		this.questManage_Play_cash = (n_QuestManage_Player)this.player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
		this.healthBar_cash = (n_HealthBar)this.player_Manage_cash.GetComponent(typeof(n_HealthBar));
		this.Cash_SE_AudioSystem();
	}

	public virtual void Update()
	{
		// Copied before AutoHeal_MP so regeneration stops in the same frame the menu opens.
		this.menuMain_copy_flg = this.menu_Main_cash.menuMain_flg;
		this.AutoHeal_MP();
	}

	public virtual void Correct_GuildChar_Change()
	{
		this.inventoryEquip_copy.SetValueEquip();
	}

	public virtual void AutoHeal_MP()
	{
		// Regeneration starts only once MP drops to 1 or less; MP then snaps to 0 and refills from
		// empty.
		if (this.magicPoint <= 1f && !this.autoHealMp_flg)
		{
			this.autoHealMp_flg = true;
			this.magicPoint = 0f;
		}
		if (this.autoHealMp_flg)
		{
			if (!this.menuMain_copy_flg)
			{
				// Exact float comparison: MP advances only when maxMagicPoint is one of these five
				// values.
				if (this.maxMagicPoint == 120f)
				{
					this.magicPoint += this.coefficient_HealMp_120 * Time.deltaTime;
				}
				else if (this.maxMagicPoint == 110f)
				{
					this.magicPoint += this.coefficient_HealMp_110 * Time.deltaTime;
				}
				else if (this.maxMagicPoint == 100f)
				{
					this.magicPoint += this.coefficient_HealMp_100 * Time.deltaTime;
				}
				else if (this.maxMagicPoint == 70f)
				{
					this.magicPoint += this.coefficient_HealMp_70 * Time.deltaTime;
				}
				else if (this.maxMagicPoint == 50f)
				{
					this.magicPoint += this.coefficient_HealMp_50 * Time.deltaTime;
				}
			}
			// Ends at or above the maximum; the final frame's increment is not clamped, so MP can
			// finish slightly over max.
			if (!(this.magicPoint < this.maxMagicPoint))
			{
				this.autoHealMp_flg = false;
			}
		}
	}

	/// <summary>
	/// Triples the incoming amount minus addDef, then adds a tenth of that times a random 0.1 to
	/// 2.5. For amount 30 and addDef 10, the base is 60 and the result is 60 to 75. Results under
	/// 10, negatives included, become a random 5 to 14.
	/// </summary>
	public virtual int OnDamage(int amount)
	{
		if (this.dead_flg)
		{
			return 0;
		}
		if (!this.FB_Battle_After_flg && !this.wingReturn_flg)
		{
			int baseDamage = (amount - this.addDef) * 3;
			// baseDamage / 10 is integer division, so the random bonus is zero for a base between
			// -9 and 9.
			amount = (int)((float)baseDamage + (float)(baseDamage / 10) * UnityEngine.Random.Range(0.1f, 2.5f));
			if (amount < 10)
			{
				amount = UnityEngine.Random.Range(5, 15);
			}
			// Amounts above 1000 become 999; exactly 1000 passes through.
			if (amount > 1000)
			{
				amount = 999;
			}
			this.hitPoint -= amount;
			if (this.tutorial_Dmg_flg && this.hitPoint <= 200)
			{
				this.hitPoint = 200;
			}
			// Clamps HP at 0, raises both dead flags and starts Death; later hits return 0 through
			// the dead_flg check.
			if (this.hitPoint <= 0)
			{
				this.hitPoint = 0;
				this.dead_Process_flg = true;
				this.dead_flg = true;
				this.StartCoroutine(this.Death());
			}
			return amount;
		}
		return 0;
	}

	/// <summary>
	/// Same pipeline as OnDamage, reduced by addMdef instead of addDef.
	/// </summary>
	public virtual int OnMagicDamage(int amount)
	{
		if (this.dead_flg)
		{
			return 0;
		}
		if (!this.FB_Battle_After_flg && !this.wingReturn_flg)
		{
			int baseDamage = (amount - this.addMdef) * 3;
			amount = (int)((float)baseDamage + (float)(baseDamage / 10) * UnityEngine.Random.Range(0.1f, 2.5f));
			if (amount < 10)
			{
				amount = UnityEngine.Random.Range(5, 15);
			}
			if (amount > 1000)
			{
				amount = 999;
			}
			this.hitPoint -= amount;
			if (this.tutorial_Dmg_flg && this.hitPoint <= 200)
			{
				this.hitPoint = 200;
			}
			if (this.hitPoint <= 0)
			{
				this.hitPoint = 0;
				this.dead_flg = true;
				this.dead_Process_flg = true;
				this.StartCoroutine(this.Death());
			}
			return amount;
		}
		return 0;
	}

	/// <summary>
	/// Restores HP and MP. It returns false and plays a cancel sound when HP is already full, and
	/// any overflow is clipped to the maximum.
	/// </summary>
	public virtual bool Heal(int hp, int mp)
	{
		bool result = false;
		// MP is restored only together with HP, so a call at full HP leaves MP unchanged even if
		// MP is low.
		if (this.hitPoint < this.maxHitPoint)
		{
			this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.healSound);
			this.hitPoint += hp;
			this.magicPoint = Math.Min(this.magicPoint + mp, this.maxMagicPoint);
			if (this.hitPoint >= this.maxHitPoint)
			{
				this.hitPoint = this.maxHitPoint;
			}
			result = true;
		}
		else
		{
			this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Picks the animation component by character type; Aoi, Futaba and Satomi share one component,
	/// and any other type plays nothing.
	/// </summary>
	public virtual void Death_Animation_Play()
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_CharInfo charInfo = (n_CharInfo)player.GetComponent(typeof(n_CharInfo));
		if (charInfo.charType == CharType.Rifia)
		{
			((Player_Animation)player.GetComponent(typeof(Player_Animation))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Awien)
		{
			((Player_Animation_man)player.GetComponent(typeof(Player_Animation_man))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Aoi || charInfo.charType == CharType.Futaba || charInfo.charType == CharType.Satomi)
		{
			((Player_Animation_Futaba)player.GetComponent(typeof(Player_Animation_Futaba))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Kairu)
		{
			((Player_Animation_Taichi)player.GetComponent(typeof(Player_Animation_Taichi))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Yuifan)
		{
			((Player_Animation_Yuifan)player.GetComponent(typeof(Player_Animation_Yuifan))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Mito)
		{
			((Player_Animation_Mito)player.GetComponent(typeof(Player_Animation_Mito))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Valdos)
		{
			((Player_Animation_Valdos)player.GetComponent(typeof(Player_Animation_Valdos))).PlayerDie();
		}
		else if (charInfo.charType == CharType.Reia)
		{
			((Player_Animation_Reia)player.GetComponent(typeof(Player_Animation_Reia))).PlayerDie();
		}
	}

	/// <summary>
	/// Disables the map system and its camera, sets shopGuildMenu_copy_flg on the main menu, battle
	/// mode, joystick and follow camera components, and turns battle mode off.
	/// </summary>
	public virtual void Ready_Death_Return_Home()
	{
		GameObject playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
		n_Menu_Main menuMain = (n_Menu_Main)playerManage.GetComponent(typeof(n_Menu_Main));
		n_HealthBar healthBar = (n_HealthBar)playerManage.GetComponent(typeof(n_HealthBar));
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		n_ChangePlayerBattleMode changePlayerBattleMode = (n_ChangePlayerBattleMode)player.GetComponent(typeof(n_ChangePlayerBattleMode));
		n_ThirdPersonController_normal controllerNormal = (n_ThirdPersonController_normal)player.GetComponent(typeof(n_ThirdPersonController_normal));
		n_AttackTrigger attackTrigger = (n_AttackTrigger)player.GetComponent(typeof(n_AttackTrigger));
		Joystick joystick = (Joystick)GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(Joystick));
		GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SpringFollowCamera springFollowCamera = (SpringFollowCamera)mainCamera.GetComponent(typeof(SpringFollowCamera));
		((KGFMapSystem)GameObject.FindGameObjectWithTag("KGFMap_System").GetComponent(typeof(KGFMapSystem))).enabled = false;
		((Camera)GameObject.FindGameObjectWithTag("KGFMap_System_Camera").GetComponent(typeof(Camera))).enabled = false;
		menuMain.shopGuildMenu_copy_flg = true;
		changePlayerBattleMode.shopGuildMenu_copy_flg = true;
		joystick.shopGuildMenu_copy_flg = true;
		springFollowCamera.shopGuildMenu_copy_flg = true;
		changePlayerBattleMode.battleModePlayer_flg = false;
	}

	/// <summary>
	/// Returns at once when FB_Battle_After_flg is set. In a free battle it sets the boss's
	/// FB_Battle_After_PtoE_flg and, unless FB_After_1st_flg is set, plays a death voice and
	/// animation, waits half a second and calls FreeBattle_LoseAfter. Otherwise it consumes
	/// dead_Process_flg, plays the same voice and animation, clears battle mode and starts
	/// Death_Return_Home.
	/// </summary>
	public virtual IEnumerator Death()
	{
		if (this.FB_Battle_After_flg)
		{
			yield break;
		}
		if (GameObject.FindGameObjectWithTag("FreeBattle_Controll"))
		{
			((Status_Boss1)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(Status_Boss1))).FB_Battle_After_PtoE_flg = true;
		}
		int voice_No = 0;
		if (GameObject.FindGameObjectWithTag("FreeBattle_Controll"))
		{
			n_FreeBattle_Controll freeBattle_Controll_cash = (n_FreeBattle_Controll)GameObject.FindGameObjectWithTag("FreeBattle_Controll").GetComponent(typeof(n_FreeBattle_Controll));
			if (!freeBattle_Controll_cash.FB_After_1st_flg)
			{
				((n_SceneMusic_AfterBoss)((Component)this).GetComponent(typeof(n_SceneMusic_AfterBoss))).FB_Lose_AfterBoss_MusicChange();
				// Integer Random.Range excludes its upper bound, so the index runs from 0 to
				// Length - 1.
				voice_No = UnityEngine.Random.Range(0, this.player_AtkVoice_DB_cash.vo_Death.Length);
				this.audioSource_Player_cash.clip = this.player_AtkVoice_DB_cash.vo_Death[voice_No];
				this.audioSource_Player_cash.Play();
				this.Death_Animation_Play();
				yield return new WaitForSeconds(0.5f);
				((n_FreeBattle_Controll)GameObject.FindGameObjectWithTag("FreeBattle_Controll").GetComponent(typeof(n_FreeBattle_Controll))).FreeBattle_LoseAfter();
			}
		}
		else if (this.dead_Process_flg)
		{
			// Cleared first, so a second start of this coroutine for the same death skips this
			// branch.
			this.dead_Process_flg = false;
			voice_No = UnityEngine.Random.Range(0, this.player_AtkVoice_DB_cash.vo_Death.Length);
			this.audioSource_Player_cash.clip = this.player_AtkVoice_DB_cash.vo_Death[voice_No];
			this.audioSource_Player_cash.Play();
			this.Death_Animation_Play();
			((n_ChangePlayerBattleMode)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_ChangePlayerBattleMode))).DeathPlayer_Clear_BattleMode();
			this.StartCoroutine(((n_Inventory)((Component)this).GetComponent(typeof(n_Inventory))).Death_Return_Home());
		}
	}

	/// <summary>
	/// Nothing is gained at level 50 or above. LevelUp calls back here with 0, so one large gain
	/// can raise several levels in a row.
	/// </summary>
	public virtual void gainEXP(int gain)
	{
		if (this.level >= 50)
		{
			return;
		}
		this.exp += gain;
		if (this.exp >= this.maxExp)
		{
			UnityEngine.Object.Instantiate(this.LevelUp_PopUp_Prefab);
			this.LevelUp();
		}
	}

	public virtual void LevelUp()
	{
		this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.Lv_Up_Sound);
		n_CharInfo charInfo = (n_CharInfo)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		int id = charInfo.id;
		this.level++;
		// Each step is 1.25 times the previous one: a step of 80 becomes 100, and maxExp goes from
		// 100 to 200.
		int nextStepExp = (int)(this.coefficient_LvUp * (float)this.th_Needed_Exp);
		this.maxExp += nextStepExp;
		this.th_Needed_Exp = nextStepExp;
		// HP is unscaled to the base, the base max and HP grow by the same amount, then the
		// coefficient is reapplied. Max 120 from base 100 with HP 60 gives HP 50, base 105, HP 55,
		// then max 126 and HP 66.
		this.hitPoint = this.hitPoint * this.base_maxHitPoint / this.maxHitPoint;
		this.maxHitPoint = this.base_maxHitPoint;
		this.maxHitPoint = (int)((float)this.maxHitPoint + (float)this.maxHitPoint * this.LvUp_Hp_Coefficient);
		this.base_maxHitPoint = this.maxHitPoint;
		this.hitPoint = (int)((float)this.hitPoint + (float)this.maxHitPoint * this.LvUp_Hp_Coefficient);
		this.charDB_Prefab_cash = GameObject.FindGameObjectWithTag("CharDB");
		this.charDB_cash = (n_CharDB)this.charDB_Prefab_cash.GetComponent(typeof(n_CharDB));
		float newMaxHp = (float)this.base_maxHitPoint * (1f + this.charDB_cash.char_DB[charInfo.model_YousoNo].coefficientHP);
		this.hitPoint = (int)((float)this.hitPoint * newMaxHp / (float)this.maxHitPoint);
		this.maxHitPoint = (int)newMaxHp;
		int atkUp = 0;
		int defUp = 0;
		int matkUp = 0;
		int mdefUp = 0;
		// Integer Random.Range(0, 1) returns 0, so each stat rises by exactly its lvUp_ amount.
		atkUp = this.lvUp_atk + UnityEngine.Random.Range(0, 1);
		defUp = this.lvUp_def + UnityEngine.Random.Range(0, 1);
		matkUp = this.lvUp_matk + UnityEngine.Random.Range(0, 1);
		mdefUp = this.lvUp_mdef + UnityEngine.Random.Range(0, 1);
		this.atk += atkUp;
		this.def += defUp;
		this.matk += matkUp;
		this.mdef += mdefUp;
		this.inventoryEquip_copy.SetValueEquip();
		this.gainEXP(0);
	}

	/// <summary>
	/// Battle points are capped at 9999.
	/// </summary>
	public virtual void Add_BP(int add_BP)
	{
		this.battlePoint += add_BP;
		if (this.battlePoint > 9999)
		{
			this.battlePoint = 9999;
		}
	}

	public virtual void CalculateStatus()
	{
		this.addAtk += this.atk;
		this.addDef += this.def;
		this.addMatk += this.matk;
		this.addMdef += this.mdef;
	}

	public virtual void Heal_All_HPMP()
	{
		this.hitPoint = this.maxHitPoint;
		this.magicPoint = this.maxMagicPoint;
	}

	public virtual void Main()
	{
	}
}
