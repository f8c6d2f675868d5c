using UnityEngine;
using System.Collections;

/// <summary>
/// The player's attacks in battle stance (n_ChangePlayerBattleMode.battleModePlayer_flg).
/// Attack_SW runs the sword combo: c counts the step 1..3 (a press within comboTime of the last
/// swing goes on to the next step, after step 3 it starts again at 1; c falls back to 0 when the
/// window closes), each swing speaks vo_Atk1st/2nd/3rd, sounds SE_atk[c-1] and after
/// atk_Delay[c-1] puts meleePrefab (meleePrefab_fDash during a forward dash) in front of the
/// player with Setting(str, matk, currentMystic_id_copy).
/// Attack_MG casts the current mystic's Magic_LV1..3 prefab for the level in availableMagic_Lv
/// when magicPoint covers that level's mp_LV cost (not while MP refills after running out),
/// spends it and speaks the level's vo_MgLv voice of the mystic's attribute.
/// str and matk follow n_Player_Status_Manage.addAtk and addMatk. Flinch is the player's
/// reaction to an enemy shot: a knockback and vo_Damage. The flags stop attacking while a menu,
/// a shop or a tutorial page is open.
/// </summary>
[System.Serializable]
public class n_AttackTrigger : MonoBehaviour
{
	public int str;
	public int matk;
	public int c;
	public int currentMystic_id_copy;
	public int[] availableMagic_Lv;
	public n_Mystic_DataBase mysticDataBase;
	public bool notReact_flg;
	public bool not_AtkBtn_flg;
	public bool pageDisp_flg;

	public GameObject meleePrefab;
	public GameObject meleePrefab_fDash;
	public Vector3 attackPosition = new Vector3(0, 1, 0.8f);
	public float meleeLife = 0.2f;
	public float attackTime = 0.4f;
	public float comboTime = 0.8f;
	public float magicTime = 0.6f;
	public float knockTime = 0.2f;
	public float knockSpeed = 6f;

	public GameObject voiceSystem_Player_Obj_cash;
	public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
	public n_Player_MgVoice_DB player_MgVoice_DB_cash;
	public AudioSource audioSource_Player_cash;
	public AudioSource SEBattle_AudioSource_cash;
	public n_Player_Status_Manage player_Status_Manage_cash;
	public n_ChangePlayerBattleMode changePlayerBattleMode_cash;
	public ThirdPersonController thirdPersonController_cash;

	private bool busy_flg;
	private float combo_time;
	private Vector3 knock;
	private float knock_time;

	public virtual void VoiceData_Cash()
	{
		voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		n_VoiceSystem_Player voiceSystem_Player_cash = (n_VoiceSystem_Player)voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));
		player_AtkVoice_DB_cash = voiceSystem_Player_cash.player_AtkVoice_DB_cash;
		player_MgVoice_DB_cash = voiceSystem_Player_cash.player_MgVoice_DB_cash;
		audioSource_Player_cash = (AudioSource)voiceSystem_Player_Obj_cash.GetComponent(typeof(AudioSource));
		SEBattle_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
	}

	public virtual void Start()
	{
		player_Status_Manage_cash = (n_Player_Status_Manage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Player_Status_Manage));
		changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)GetComponent(typeof(n_ChangePlayerBattleMode));
		thirdPersonController_cash = (ThirdPersonController)GetComponent(typeof(ThirdPersonController));
	}

	public virtual void Update()
	{
		if(knock_time > 0){
			knock_time -= Time.deltaTime;
			((CharacterController)GetComponent(typeof(CharacterController))).Move(knock * knockSpeed * Time.deltaTime);
		}
		if(!player_Status_Manage_cash) return;
		str = player_Status_Manage_cash.addAtk;
		matk = player_Status_Manage_cash.addMatk;
		if(!busy_flg && combo_time > 0){
			combo_time -= Time.deltaTime;
			if(combo_time <= 0) c = 0;
		}
		if(busy_flg || notReact_flg || not_AtkBtn_flg || pageDisp_flg || player_Status_Manage_cash.dead_flg || player_Status_Manage_cash.menuMain_copy_flg) return;
		if(!changePlayerBattleMode_cash || !changePlayerBattleMode_cash.battleModePlayer_flg) return;
		if(Input.GetButton("Attack_SW")) StartCoroutine(Attack_SW());
		else if(Input.GetButton("Attack_MG")) StartCoroutine(Attack_MG());
	}

	public virtual IEnumerator Attack_SW()
	{
		busy_flg = true;
		c = (combo_time > 0 && c < 3) ? c + 1 : 1;
		if(player_AtkVoice_DB_cash){
			AudioClip[] voices = c == 1 ? player_AtkVoice_DB_cash.vo_Atk1st : c == 2 ? player_AtkVoice_DB_cash.vo_Atk2nd : player_AtkVoice_DB_cash.vo_Atk3rd;
			if(voices.Length > 0) audioSource_Player_cash.PlayOneShot(voices[Random.Range(0, voices.Length)]);
			if(c <= player_AtkVoice_DB_cash.SE_atk.Length) SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_atk[c - 1]);
			if(c <= player_AtkVoice_DB_cash.atk_Delay.Length) yield return new WaitForSeconds(player_AtkVoice_DB_cash.atk_Delay[c - 1]);
		}
		bool fDash_flg = thirdPersonController_cash && thirdPersonController_cash.fDashAttack_flg;
		GameObject hit = (GameObject)Instantiate(fDash_flg ? meleePrefab_fDash : meleePrefab, transform.TransformPoint(attackPosition), transform.rotation);
		if(fDash_flg) ((n_BulletStatus_MeleePrefab_Player_fDash)hit.GetComponent(typeof(n_BulletStatus_MeleePrefab_Player_fDash))).Setting(str, matk, currentMystic_id_copy);
		else ((n_BulletStatus_MeleePrefab_Player)hit.GetComponent(typeof(n_BulletStatus_MeleePrefab_Player))).Setting(str, matk, currentMystic_id_copy);
		Destroy(hit, meleeLife);
		yield return new WaitForSeconds(attackTime);
		combo_time = comboTime;
		busy_flg = false;
	}

	public virtual IEnumerator Attack_MG()
	{
		MYSTIC_DATABASE mystic = mysticDataBase.mystic_DataBase[currentMystic_id_copy];
		int lv = availableMagic_Lv[currentMystic_id_copy];
		GameObject magic = lv == 1 ? mystic.Magic_LV1 : lv == 2 ? mystic.Magic_LV2 : lv == 3 ? mystic.Magic_LV3 : null;
		int mp = lv == 1 ? mystic.mp_LV1 : lv == 2 ? mystic.mp_LV2 : mystic.mp_LV3;
		if(!magic || player_Status_Manage_cash.autoHealMp_flg || player_Status_Manage_cash.magicPoint < mp) yield break;
		busy_flg = true;
		c = 0;
		player_Status_Manage_cash.magicPoint -= mp;
		int attribute = (int)mystic.attribution - 1;
		if(player_MgVoice_DB_cash && attribute >= 0 && attribute < player_MgVoice_DB_cash.player_MgVoice_DB.Length && player_MgVoice_DB_cash.player_MgVoice_DB[attribute] != null){
			PLAYER_MG_VOICE_DB mgVoice = player_MgVoice_DB_cash.player_MgVoice_DB[attribute];
			AudioClip[] voices = lv == 1 ? mgVoice.vo_MgLv1 : lv == 2 ? mgVoice.vo_MgLv2 : mgVoice.vo_MgLv3;
			if(voices.Length > 0) audioSource_Player_cash.PlayOneShot(voices[Random.Range(0, voices.Length)]);
		}
		Instantiate(magic, transform.position, transform.rotation);
		yield return new WaitForSeconds(magicTime);
		busy_flg = false;
	}

	public virtual void Flinch(Vector3 direction)
	{
		direction.y = 0;
		knock = direction.normalized;
		knock_time = knockTime;
		if(player_AtkVoice_DB_cash && player_AtkVoice_DB_cash.vo_Damage.Length > 0) audioSource_Player_cash.PlayOneShot(player_AtkVoice_DB_cash.vo_Damage[Random.Range(0, player_AtkVoice_DB_cash.vo_Damage.Length)]);
	}
}
