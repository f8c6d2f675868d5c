using UnityEngine;

/// <summary>
/// The player's movement outside battle stance (ThirdPersonController moves the player in it):
/// the Horizontal/Vertical axes and the on-screen Joystick move the CharacterController at
/// walkSpeed, relative to the main camera; the player turns to face the move and moveDirection
/// keeps that facing (spawn points set it). A footstep, SE_FootStep[SE_FootSt_No] of the voice DB
/// that VoiceData_Cash reads, sounds every footStep_Interval while walking. The shop, guild and
/// page menus freeze it with their flags.
/// </summary>
[System.Serializable]
public class n_ThirdPersonController_normal : MonoBehaviour
{
	public float walkSpeed = 3.0f;
	public float footStep_Interval = 0.4f;
	public Vector3 moveDirection;
	public bool guildShopMenuMain_copy_flg;
	public bool equipShopMenuMain_copy_flg;
	public bool shopItemMenu_copy_flg;
	public bool pageDisp_flg;
	public int SE_FootSt_No;

	public n_Player_AtkVoice_DB player_AtkVoice_DB_cash;
	public AudioSource SEBattle_AudioSource_cash;

	private CharacterController controller_cash;
	private n_ChangePlayerBattleMode changePlayerBattleMode_cash;
	private float footStep_time;

	public virtual void VoiceData_Cash(){
		n_VoiceSystem_Player voiceSystem_Player_cash = (n_VoiceSystem_Player)GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(n_VoiceSystem_Player));
		player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)voiceSystem_Player_cash.player_AtkVoice_DB_cash.GetComponent(typeof(n_Player_AtkVoice_DB));
		SEBattle_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
	}

	public virtual void Awake () {
		controller_cash = (CharacterController)GetComponent(typeof(CharacterController));
		changePlayerBattleMode_cash = (n_ChangePlayerBattleMode)GetComponent(typeof(n_ChangePlayerBattleMode));
	}

	public virtual void Update () {
		// The other stance's controller moves the player; this one keeps its facing for the next switch.
		if(changePlayerBattleMode_cash && changePlayerBattleMode_cash.battleModePlayer_flg){
			moveDirection = transform.forward;
			return;
		}
		Vector3 direction = Vector3.zero;
		if(!guildShopMenuMain_copy_flg && !equipShopMenuMain_copy_flg && !shopItemMenu_copy_flg && !pageDisp_flg)
			direction = ThirdPersonController.MoveInput(transform);
		if(direction != Vector3.zero) moveDirection = direction.normalized;
		if(moveDirection != Vector3.zero) transform.rotation = Quaternion.LookRotation(moveDirection);
		controller_cash.Move(direction * walkSpeed * Time.deltaTime);

		footStep_time = direction == Vector3.zero ? 0 : footStep_time - Time.deltaTime;
		if(direction != Vector3.zero && footStep_time <= 0 && player_AtkVoice_DB_cash && SE_FootSt_No < player_AtkVoice_DB_cash.SE_FootStep.Length){
			SEBattle_AudioSource_cash.PlayOneShot(player_AtkVoice_DB_cash.SE_FootStep[SE_FootSt_No]);
			footStep_time = footStep_Interval;
		}
	}
}
