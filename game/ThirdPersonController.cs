using UnityEngine;
using System.Collections;

/// <summary>
/// The player's movement in battle stance (n_ChangePlayerBattleMode.battleModePlayer_flg;
/// n_ThirdPersonController_normal moves the player outside it): the Horizontal/Vertical axes and
/// the on-screen Joystick move the CharacterController at runSpeed, relative to the main camera;
/// the player faces the move and moveDirection keeps that facing (spawn points set it).
/// copyMovement is this frame's movement, which Player_AttackController_MG gives its bullets.
/// The Dash button dashes for dashTime: forward while moving (fDashAttack_flg, which the boss's
/// knockback reads, vo_FDash, SE_Fdash, fDash_Effect_Prefab), a back step while standing
/// (vo_SDash, SE_dash, sDash_Effect_Prefab). Footsteps sound as in n_ThirdPersonController_normal.
/// It stops while isControllable is false or a menu's flag is set.
/// </summary>
[System.Serializable]
public class ThirdPersonController : MonoBehaviour
{
	public float runSpeed = 5.0f;
	public float dashSpeed = 12.0f;
	public float dashTime = 0.3f;
	public float footStep_Interval = 0.3f;
	public n_Dash_Effect_DB dash_Effect_DB;
	public Vector3 moveDirection;
	public Vector3 copyMovement;
	public bool isControllable = true;
	public bool fDashAttack_flg;
	public bool guildShopMenuMain_copy_flg;
	public bool notReact_flg;
	public bool pageDisp_flg;
	public int SE_FootSt_No;

	public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
	public AudioSource SEBattle_AudioSource_cash;
	public AudioSource audioSource_Player_cash;

	private CharacterController controller_cash;
	private n_ChangePlayerBattleMode changePlayerBattleMode_cash;
	private bool dash_flg;
	private float footStep_time;

	public virtual void VoiceData_Cash(){
		GameObject voiceSystem_Player_Obj_cash = GameObject.FindGameObjectWithTag("VoiceSystem_Player");
		n_VoiceSystem_Player voiceSystem_Player_cash = (n_VoiceSystem_Player)voiceSystem_Player_Obj_cash.GetComponent(typeof(n_VoiceSystem_Player));
		player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB));
		audioSource_Player_cash = (AudioSource)voiceSystem_Player_Obj_cash.GetComponent(typeof(AudioSource));
		SEBattle_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
	}

	/// <summary>
	/// The axes plus the joystick, turned to the main camera's facing on the ground (to the
	/// mover's own facing while the camera looks straight down or is missing); at most 1 long.
	/// </summary>
	public static Vector3 MoveInput (Transform mover) {
		float h = Input.GetAxis("Horizontal");
		float v = Input.GetAxis("Vertical");
		GameObject joystick_Obj = GameObject.FindGameObjectWithTag("SingleJoystick");
		if(joystick_Obj){
			Joystick joystick_cash = (Joystick)joystick_Obj.GetComponent(typeof(Joystick));
			h += joystick_cash.position.x;
			v += joystick_cash.position.y;
		}
		Vector3 forward = Camera.main ? Camera.main.transform.forward : mover.forward;
		forward.y = 0;
		if(forward.sqrMagnitude < 0.01f) forward = mover.forward;
		forward = forward.normalized;
		Vector3 direction = h * new Vector3(forward.z, 0, -forward.x) + v * forward;
		return direction.sqrMagnitude > 1f ? direction.normalized : direction;
	}

	public virtual void Awake () {
		controller_cash = (CharacterController)GetComponent(typeof(CharacterController));
		changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)GetComponent(typeof(n_ChangePlayerBattleMode));
	}

	public virtual void Update () {
		// The other stance's controller moves the player; this one keeps its facing for the next switch.
		if(!changePlayerBattleMode_cash || !changePlayerBattleMode_cash.battleModePlayer_flg){
			moveDirection = transform.forward;
			return;
		}
		bool freeze_flg = !isControllable || guildShopMenuMain_copy_flg || notReact_flg || pageDisp_flg;
		Vector3 direction = freeze_flg ? Vector3.zero : MoveInput(transform);
		if(!freeze_flg && !dash_flg && Input.GetButton("Dash")) StartCoroutine(Dash(direction != Vector3.zero));
		float speed = runSpeed;
		if(dash_flg){
			direction = fDashAttack_flg ? moveDirection : -moveDirection;
			speed = dashSpeed;
		}else if(direction != Vector3.zero) moveDirection = direction.normalized;
		if(moveDirection != Vector3.zero) transform.rotation = Quaternion.LookRotation(moveDirection);
		copyMovement = direction * speed * Time.deltaTime;
		controller_cash.Move(copyMovement);

		footStep_time = direction == Vector3.zero || dash_flg ? 0 : footStep_time - Time.deltaTime;
		if(direction != Vector3.zero && !dash_flg && footStep_time <= 0 && player_AtkVoice_DB_cash && SE_FootSt_No < player_AtkVoice_DB_cash.SE_FootStep.Length){
			SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_FootStep[SE_FootSt_No]);
			footStep_time = footStep_Interval;
		}
	}

	public virtual IEnumerator Dash (bool forward) {
		dash_flg = true;
		fDashAttack_flg = forward;
		if(player_AtkVoice_DB_cash){
			AudioClip[] voices = forward ? player_AtkVoice_DB_cash.vo_FDash : player_AtkVoice_DB_cash.vo_SDash;
			if(voices.Length > 0) audioSource_Player_cash.PlayOneShot(voices[Random.Range(0, voices.Length)]);
			SEBattle_AudioSource_cash.PlayOneShot(forward ? player_AtkVoice_DB_cash.SE_Fdash : player_AtkVoice_DB_cash.SE_dash);
		}
		GameObject effect = dash_Effect_DB ? (forward ? dash_Effect_DB.fDash_Effect_Prefab : dash_Effect_DB.sDash_Effect_Prefab) : null;
		if(effect) Destroy(Instantiate(effect, transform.position, transform.rotation), dashTime);
		yield return new WaitForSeconds(dashTime);
		dash_flg = false;
		fDashAttack_flg = false;
	}
}
