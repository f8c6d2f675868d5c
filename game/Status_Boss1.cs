/*
 * Holds a boss's stats, works out the damage it takes, and runs its death sequence. Awake picks a
 * voice number. Start stores references to the voice database, an AudioSource, the AI and
 * experience components, and the quest and music managers. It takes these from whichever tutorial
 * or free-battle controller is in the scene. OnDamage and OnMagicDamage lower health, and at zero
 * they start the Death coroutine. Death plays the death voice and waits, then grants experience
 * and updates quest or free-battle results. It then triggers any field change and destroys the
 * boss.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Status_Boss1 : MonoBehaviour
{
    /// <summary>
    /// When set, Death stops every listed AIset_Boss1 clip and spawns expoldeEffect_Prefab instead
    /// of playing dieAnimation. It then waits a fixed 2.5 seconds.
    /// </summary>
    public bool omegaType_flg;
    public GameObject expoldeEffect_Prefab;
    public int level;
    public int atk;
    public int def;
    public int matk;
    public int mdef;
    public int exp;
    public int maxExp;
    public float maxHealth;
    public float health;
    public int maxMana;
    public int mana;
    public int mysticPoint;
    public bool dead;
    [HideInInspector]
    public int addAtk;
    [HideInInspector]
    public int addDef;
    [HideInInspector]
    public int addMatk;
    [HideInInspector]
    public int addMdef;
    public Transform deathBody;
    public int weak_attribute;
    public int resist_attribute;
    public int questBattle_ID;
    public n_GainEXP_Boss1 gain_EXP_Boss1_cash;
    public AnimationClip hurtAnimation;
    public AnimationClip dieAnimation;
    /// <summary>
    /// When set, Start spawns Crystal_Prefab and Update keeps it crystalHeight above the boss. Hits
    /// play no voice or hurt clip. Death waits 1 second and destroys the crystal.
    /// </summary>
    public bool crystal_flg;
    public GameObject Crystal_Prefab;
    public float crystalHeight;
    public GameObject BulletCrystal;
    public BOSS_NAME bossName;
    /// <summary>
    /// Indexed by bossName; Death reads it only for values below 7.
    /// </summary>
    public int[] mainBoss_AdditionCnt;
    public GameObject player_Manage_cash;
    public n_QuestManage_Player questManage_Player_cash;
    public n_SceneMusic_AfterBoss sceneMusic_AfterBoss_cash;
    public n_FB_EnemyVoice_New_DB fb_EnemyVoice_New_DB_cash;
    /// <summary>
    /// Assigned only in Start, from the AudioSource on the tutorial or free-battle controller that
    /// is found.
    /// </summary>
    private AudioSource FB_BossVoice_AudioSource_cash;
    public CharType charType;
    /// <summary>
    /// The constructor sets -10, and CharType_TO_VoiceNo overwrites it for the listed types.
    /// </summary>
    public int FB_E_VoiceNo;
    public bool not_HumanBoss_flg;
    public bool tutorial_flg;
    public GameObject tutorial_Controll_Prefab;
    public n_Tutorial_Controll_Cnt tutorial_Controll_Cnt_cash;
    public AIset_Boss1 aiset_Boss1_cash;
    /// <summary>
    /// While true, both damage methods return 0 without effect and Death ends at once.
    /// </summary>
    public bool FB_Battle_After_PtoE_flg;

    /// <summary>
    /// These are defaults. Values serialized in the scene or prefab replace them when the object
    /// loads.
    /// </summary>
    public Status_Boss1()
    {
        level = 1;
        maxExp = 100;
        maxHealth = 100;
        health = 100;
        maxMana = 100;
        mana = 100;
        mainBoss_AdditionCnt = new int[8];
        FB_E_VoiceNo = -10;
    }

    public void Cash_Tutorial()
    {
        // Needs an object tagged Tutorial_Controll; Start calls this only when tutorial_flg is
        // set.
        tutorial_Controll_Prefab = GameObject.FindGameObjectWithTag("Tutorial_Controll");
        tutorial_Controll_Cnt_cash = (n_Tutorial_Controll_Cnt) tutorial_Controll_Prefab.GetComponent(typeof(n_Tutorial_Controll_Cnt));
    }

    public void CharType_TO_VoiceNo()
    {
        // Several creature types share 11, and DoomRiot and VanGuard share 12. A type not listed
        // leaves the previous value.
        if (charType == CharType.Awien) FB_E_VoiceNo = 0;
        else if (charType == CharType.Rifia) FB_E_VoiceNo = 1;
        else if (charType == CharType.Aoi) FB_E_VoiceNo = 2;
        else if (charType == CharType.Futaba) FB_E_VoiceNo = 3;
        else if (charType == CharType.Satomi) FB_E_VoiceNo = 4;
        else if (charType == CharType.Kairu) FB_E_VoiceNo = 5;
        else if (charType == CharType.Yuifan) FB_E_VoiceNo = 6;
        else if (charType == CharType.Mito) FB_E_VoiceNo = 7;
        else if (charType == CharType.Valdos) FB_E_VoiceNo = 8;
        else if (charType == CharType.Reia) FB_E_VoiceNo = 9;
        else if (charType == CharType.Kimera) FB_E_VoiceNo = 10;
        else if (charType == CharType.CheiosDragon) FB_E_VoiceNo = 11;
        else if (charType == CharType.Basilisk_Arukere) FB_E_VoiceNo = 11;
        else if (charType == CharType.Meglonops) FB_E_VoiceNo = 11;
        else if (charType == CharType.LesserDragoon) FB_E_VoiceNo = 11;
        else if (charType == CharType.Volkeino) FB_E_VoiceNo = 11;
        else if (charType == CharType.DoomRiot) FB_E_VoiceNo = 12;
        else if (charType == CharType.VanGuard) FB_E_VoiceNo = 12;
        else if (charType == CharType.Rainase) FB_E_VoiceNo = 11;
    }

    public void Awake()
    {
        // Runs in Awake, so the voice number is set before any Start.
        CharType_TO_VoiceNo();
    }

    public void Start()
    {
        // In tutorial mode the AudioSource comes from the tutorial controller. Otherwise it comes
        // from the free-battle controller found first.
        if (!tutorial_flg)
        {
            if ((bool) GameObject.FindGameObjectWithTag("FreeBattle_Controll"))
            {
                fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB) GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
                FB_BossVoice_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("FreeBattle_Controll").GetComponent(typeof(AudioSource));
            }
            else if ((bool) GameObject.FindGameObjectWithTag("FreeBattle_Controll_NormalBoss"))
            {
                fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB) GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
                FB_BossVoice_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("FreeBattle_Controll_NormalBoss").GetComponent(typeof(AudioSource));
            }
        }
        else
        {
            fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB) GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
            FB_BossVoice_AudioSource_cash = (AudioSource) GameObject.FindGameObjectWithTag("Tutorial_Controll").GetComponent(typeof(AudioSource));
        }

        gain_EXP_Boss1_cash = (n_GainEXP_Boss1) GetComponent(typeof(n_GainEXP_Boss1));
        aiset_Boss1_cash = (AIset_Boss1) GetComponent(typeof(AIset_Boss1));
        // The crystal must exist before Update moves it each frame.
        if (crystal_flg) BulletCrystal = (GameObject) Object.Instantiate(Crystal_Prefab, transform.position, transform.rotation);
        player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        questManage_Player_cash = (n_QuestManage_Player) player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
        sceneMusic_AfterBoss_cash = (n_SceneMusic_AfterBoss) player_Manage_cash.GetComponent(typeof(n_SceneMusic_AfterBoss));
        if (tutorial_flg) Cash_Tutorial();
    }

    public void Update()
    {
        if (crystal_flg)
        {
            Vector3 crystalPos = transform.position;
            crystalPos.y = crystalPos.y + crystalHeight;
            BulletCrystal.transform.position = crystalPos;
        }
    }

    public int OnDamage(int amount, int currentMystic_id_copyTemp)
    {
        // A dead boss or a finished free battle takes no damage, so repeat hits after death return
        // 0.
        if (FB_Battle_After_PtoE_flg || dead) return 0;

        int randomVoice_No = 0;
        if (!crystal_flg)
        {
            randomVoice_No = Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_Damage.Length);
            FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_Damage[randomVoice_No];
            FB_BossVoice_AudioSource_cash.Play();
            animation.Play(hurtAnimation.name);
        }

        int power = amount;
        int damageRate = 3;
        // Example with amount 50 and def 20: (50-20)*3 = 90. Then 90/10 is integer 9, and 9 times
        // a random 0.1 to 2.5 adds 0.9 to 22.5, giving 90 to 112.
        int baseDamage = (power - def) * damageRate;
        amount = (int) (baseDamage + baseDamage / 10 * Random.Range(0.1f, 2.5f));
        // The weak check comes first, so if both attributes match the id, the ×1.3 applies,
        // turning 100 into 130. A resisted hit of 100 becomes 50.
        if (weak_attribute == currentMystic_id_copyTemp) amount = (int) (amount * 1.3f);
        else if (resist_attribute == currentMystic_id_copyTemp) amount = (int) (amount * 0.5f);
        // Results under 10, including negative ones when power is below def, become 5 to 14,
        // because the int Range maximum is exclusive.
        if (amount < 10) amount = Random.Range(5, 15);
        // Anything over 1000 is set to 999, while exactly 1000 is kept.
        if (amount > 1000) amount = 999;
        health -= amount;
        // Every damaging hit switches the AI's follow state to Away.
        aiset_Boss1_cash.followState_Boss1 = AIState_Boss1.Away;
        if (!(health > 0))
        {
            health = 0;
            // dead makes later hits return 0 while the coroutine runs.
            enabled = false;
            dead = true;
            StartCoroutine(Death());
        }

        return amount;
    }

    /// <summary>
    /// Same formula as OnDamage, but mdef is subtracted and the magic attribute id is compared.
    /// </summary>
    public int OnMagicDamage(int amount, int attributeMagic_id_copyTemp)
    {
        if (FB_Battle_After_PtoE_flg || dead) return 0;

        int randomVoice_No = 0;
        if (!crystal_flg)
        {
            randomVoice_No = Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_Damage.Length);
            FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_Damage[randomVoice_No];
            FB_BossVoice_AudioSource_cash.Play();
            animation.Play(hurtAnimation.name);
        }

        int power = amount;
        int damageRate = 3;
        int baseDamage = (power - mdef) * damageRate;
        amount = (int) (baseDamage + baseDamage / 10 * Random.Range(0.1f, 2.5f));
        if (weak_attribute == attributeMagic_id_copyTemp) amount = (int) (amount * 1.3f);
        else if (resist_attribute == attributeMagic_id_copyTemp) amount = (int) (amount * 0.5f);
        if (amount < 10) amount = Random.Range(5, 15);
        if (amount > 1000) amount = 999;
        health -= amount;
        aiset_Boss1_cash.followState_Boss1 = AIState_Boss1.Away;
        if (!(health > 0))
        {
            health = 0;
            enabled = false;
            dead = true;
            StartCoroutine(Death());
        }

        return amount;
    }

    /// <summary>
    /// Clamps only at the maximums; negative hp or mp can push the values down without a floor.
    /// </summary>
    public void Heal(int hp, int mp)
    {
        health += hp;
        if (!(health < maxHealth)) health = maxHealth;
        mana += mp;
        if (mana >= maxMana) mana = maxMana;
    }

    public IEnumerator Death()
    {
        if (FB_Battle_After_PtoE_flg) yield break;
        // Flags the free battle as finished before the waits below.
        if ((bool) GameObject.FindGameObjectWithTag("FreeBattle_Controll")) ((n_Player_Status_Manage) player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage))).FB_Battle_After_flg = true;
        sceneMusic_AfterBoss_cash.AfterBoss_MusicChange();
        if (!crystal_flg) animation.Stop();
        if (omegaType_flg)
        {
            AIset_Boss1 aiset = (AIset_Boss1) GetComponent(typeof(AIset_Boss1));
            animation.Stop(hurtAnimation.name);
            animation.Stop(aiset.movingAnimation.name);
            animation.Stop(aiset.idleAnimation.name);
            animation.Stop(aiset.attackAnimation.name);
            animation.Stop(aiset.attackAnimation_d1.name);
            animation.Stop(aiset.dieAnimation.name);
            Object.Instantiate(expoldeEffect_Prefab, transform.position, transform.rotation);
        }

        ((AIset_Boss1) GetComponent(typeof(AIset_Boss1))).dead_flg_copy = true;
        if (!crystal_flg)
        {
            int randomVoice_No = 0;
            randomVoice_No = Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_Death.Length);
            FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_Death[randomVoice_No];
            FB_BossVoice_AudioSource_cash.Play();
            if (!omegaType_flg) animation.Play(dieAnimation.name);
        }

        if (!crystal_flg)
        {
            // Waits 0.3 seconds less than the die clip, so the rewards and destruction follow just
            // before it ends.
            if (!omegaType_flg) yield return new WaitForSeconds(animation[dieAnimation.name].length - 0.3f);
            else yield return new WaitForSeconds(2.5f);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }

        // Experience is granted only after the wait, once per death.
        gain_EXP_Boss1_cash.GetExp();
        if (!tutorial_flg)
        {
            if (GameObject.FindGameObjectWithTag("FreeBattle_Controll") == null)
            {
                // The defeat count only rises. Example: index 3 holding 4 with a current count of
                // 2 gives 4, while a current count of 5 stays 5.
                if (((int) bossName) < 7 && questManage_Player_cash.mainBoss_DefeatCont < mainBoss_AdditionCnt[(int) bossName])
                    questManage_Player_cash.mainBoss_DefeatCont = mainBoss_AdditionCnt[(int) bossName];
                if (bossName == BOSS_NAME.DoomRiot) questManage_Player_cash.doomRiot_flg = true;
                if (bossName == BOSS_NAME.VanGurd) questManage_Player_cash.vanGuard_flg = true;
            }

            // Each boss-field controller present in the scene triggers its own post-battle field
            // change.
            if ((bool) GameObject.FindGameObjectWithTag("BossField_Controll"))
                ((n_BossField_Controll) GameObject.FindGameObjectWithTag("BossField_Controll").GetComponent(typeof(n_BossField_Controll))).Instantiate_FieldChange_AfterBossBattle();
            if ((bool) GameObject.FindGameObjectWithTag("BossField_Controll_DoomRiot"))
                ((n_BossField_DoomRiot_Controll) GameObject.FindGameObjectWithTag("BossField_Controll_DoomRiot").GetComponent(typeof(n_BossField_DoomRiot_Controll))).Instantiate_FieldChange_AfterBossBattle();
            if ((bool) GameObject.FindGameObjectWithTag("BossField_Controll_VanGuard"))
                ((n_BossField_VanGuard_Controll) GameObject.FindGameObjectWithTag("BossField_Controll_VanGuard").GetComponent(typeof(n_BossField_VanGuard_Controll))).Instantiate_FieldChange_AfterBossBattle();
            // A free battle reports the win. Otherwise quest-enemy progress is added and items
            // drop.
            if ((bool) GameObject.FindGameObjectWithTag("FreeBattle_Controll"))
            {
                ((n_Player_Status_Manage) player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage))).FB_Battle_After_flg = true;
                ((n_FreeBattle_Controll) GameObject.FindGameObjectWithTag("FreeBattle_Controll").GetComponent(typeof(n_FreeBattle_Controll))).FreeBattle_WinAfter();
            }
            else
            {
                gain_EXP_Boss1_cash.Add_QAEnemyProgress();
                ((n_DropItem) GetComponent(typeof(n_DropItem))).DropItems();
            }
        }

        if (tutorial_flg) tutorial_Controll_Cnt_cash.Tutorial_Count_UP();
        // The crystal is a separate object, so it is destroyed here before the boss itself.
        if (crystal_flg) Destroy(BulletCrystal);
        Destroy(gameObject);
    }

    /// <summary>
    /// Example: with maxExp 100, exp 90 plus a gain of 30 is 120, so LevelUp gets the 20 left over.
    /// </summary>
    public void gainEXP(int gain)
    {
        exp += gain;
        if (exp >= maxExp)
        {
            int remainingEXP = exp - maxExp;
            LevelUp(remainingEXP);
        }
    }

    public void LevelUp(int remainingEXP)
    {
        exp = 0;
        exp += remainingEXP;
        level++;
        mysticPoint += 5;
        // 100 becomes 125, then 156, since each cast truncates.
        maxExp = (int) (1.25f * maxExp);
        maxHealth += 20;
        maxMana += 10;
        health = maxHealth;
        mana = maxMana;
        // Recursing with 0 covers leftovers that still reach the new maxExp. Example: 130 left
        // over against 125 levels up again with 5.
        gainEXP(0);
    }

    /// <summary>
    /// Adds atk and matk onto the running totals each call, so calling twice adds them twice;
    /// defences are untouched.
    /// </summary>
    public void CalculateStatus()
    {
        addAtk += atk;
        addMatk += matk;
    }
}
