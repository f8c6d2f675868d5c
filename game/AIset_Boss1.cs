/*
 * Drives a boss enemy's movement and attacks each frame through a three-state machine (Moving,
 * DirectAttackking, Away) held in followState_Boss1, in one of two modes chosen by
 * longRange_Battle_flg or closeRange_Battle_flg. Start caches the voice database, audio source,
 * menu component, attack stats and animation layers, and Update and the attack coroutines depend
 * on those caches. In Moving, the distance to the target puts it in one of three bands set by
 * distance1 and distance2, and a new heading is picked each time interval_Act elapses. A separate
 * timer launches the ranged Attack coroutine. At close distance the boss charges, may strike with
 * DirectAttack, and then retreats for a timed spell. The freeze and flinch flags, set by the
 * coroutines and by Flinch, pause the state machine or replace it with knockback sliding.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class AIset_Boss1 : MonoBehaviour {
	public float eForbid_time = 4f;
	/// <summary>
	/// Time.time recorded at the end of Start; Attack and DirectAttack do nothing while Time.time
	/// is below it.
	/// </summary>
	public float stTime;
	/// <summary>
	/// Update tests this flag before closeRange_Battle_flg, so if both are set the long-range
	/// behaviour runs.
	/// </summary>
	public bool longRange_Battle_flg;
	public bool closeRange_Battle_flg;
	/// <summary>
	/// Up axis crossed with the direction to the target, which gives a horizontal vector pointing
	/// to the boss's side.
	/// </summary>
	private Vector3 N_vector = Vector3.up;
	/// <summary>
	/// These pairs bound the sideways bias sideRate for the middle band, the far band and the
	/// sidestep retreat; each is drawn as Random.Range(…_Max, …_Min).
	/// </summary>
	public float d1d2_DirDeg_Min = 1.5f;
	public float d1d2_DirDeg_Max = 0.5f;
	public float d2_DirDeg_Min = 0.5f;
	public float d2_DirDeg_Max = 0.3f;
	public float Aw_DirDeg_Min = 2f;
	public float Aw_DirDeg_Max = 3f;
	/// <summary>
	/// Exclusive upper bound of the behaviour roll after a close-range retreat starts; with 10 the
	/// roll is 1 to 9.
	/// </summary>
	public int Max_Rate = 10;
	/// <summary>
	/// Three inclusive roll ranges: index 0 starts a new charge, 1 returns to Moving, 2 turns the
	/// retreat into a sideways one. A roll in none of them keeps the straight retreat.
	/// </summary>
	public BEHAVE_RATE[] behaveRate = new BEHAVE_RATE[3];
	public float interval_Act_Min = 0.5f;
	public float interval_Act_Max = 1.5f;
	public float interval_MgAtkTime_Min = 1.5f;
	public float interval_MgAtkTime_Max = 3f;
	public float interval_d1_Atk_Min = 1f;
	public float interval_d1_Atk_Max = 2f;
	public float interval_d1_Atk_hum_Min = 1f;
	public float interval_d1_Atk_hum_Max = 2f;
	public float interval_away_Min = 1.3f;
	public float interval_away_Max = 1.8f;
	public bool footFound_flg;
	/// <summary>
	/// Time.time of the last footstep sound, used by Timer_FootStep.
	/// </summary>
	public float counter;
	/// <summary>
	/// Minimum seconds between footstep sounds.
	/// </summary>
	public float interval = 0.4f;
	public Transform followTarget;
	public AnimationClip movingAnimation;
	public AnimationClip idleAnimation;
	public AnimationClip attackAnimation;
	public AnimationClip attackAnimation_d1;
	public AnimationClip hurtAnimation;
	public AnimationClip dieAnimation;
	/// <summary>
	/// True while KnockBack runs; Update then slides the boss along knock instead of running the
	/// AI.
	/// </summary>
	public bool flinch;
	/// <summary>
	/// When set, Flinch has no effect at all.
	/// </summary>
	public bool stability;
	/// <summary>
	/// While set, Update returns before any AI movement. Attack windows set it, and so does the
	/// first half-second of a c_copy == 3 knockback.
	/// </summary>
	public bool freeze;
	public Transform bulletPrefab_1;
	public Transform bulletPrefab_2;
	public Transform bulletPrefab_3;
	/// <summary>
	/// Inclusive ranges of a 0–9 roll that pick the bullet prefab. With the defaults, 0–4 picks the
	/// first and 5–9 the second. The third range is tested last, so it only wins for rolls the
	/// first two ranges miss.
	/// </summary>
	public int mgAtk1_min;
	public int mgAtk1_max = 4;
	public int mgAtk2_min = 5;
	public int mgAtk2_max = 9;
	public int mgAtk3_min;
	public int mgAtk3_max;
	public Transform attackPoint;
	/// <summary>
	/// Wind-up wait in Attack before the bullet spawns.
	/// </summary>
	public float attackCast = 0.5f;
	/// <summary>
	/// Recovery wait after a spawn before freeze is cleared.
	/// </summary>
	public float attackDelay = 0.4f;
	public AIState_Boss1 followState_Boss1;
	private float distance;
	private int atk;
	private int matk;
	/// <summary>
	/// World-space backward direction set by Flinch; Update moves along it at 6 units per second
	/// while flinching.
	/// </summary>
	private Vector3 knock = Vector3.zero;
	/// <summary>
	/// Set by Flinch so that an Attack still in its wind-up spawns nothing.
	/// </summary>
	private bool cancelAttack;
	/// <summary>
	/// The player's n_AttackTrigger.c, copied every unpaused frame; KnockBack uses it to pick how
	/// long the flinch lasts.
	/// </summary>
	public int c_copy;
	public bool fDashAttack_flg_copy;
	public bool menuMain_copy_flg;
	/// <summary>
	/// Vertical offset above attackPoint where bullets and melee prefabs spawn.
	/// </summary>
	public float generatePrefabHeight;
	/// <summary>
	/// When set, the animation calls are skipped throughout.
	/// </summary>
	public bool crystal_flg;
	public GameObject playerManage_cash;
	public n_Menu_Main menu_Main_cash;
	public float rotationMaxX;
	public float rotationMaxY = 360f;
	public float rotationMaxZ;
	public CharacterController characterController_cash;
	/// <summary>
	/// Time.time when the last Moving heading was chosen; a new heading is due once interval_Act
	/// more seconds pass.
	/// </summary>
	public float remainingTime_Act;
	public float interval_Act = 1.3f;
	/// <summary>
	/// Current horizontal heading, normalized, used for facing and CharacterController moves in
	/// every state.
	/// </summary>
	public Vector3 direction_Act;
	public float speedDirection_Act = 14f;
	/// <summary>
	/// The band edges: below distance1 is close, from distance1 to distance2 is middle, and above
	/// distance2 is far.
	/// </summary>
	public float distance1 = 9f;
	public float distance2 = 18f;
	/// <summary>
	/// Time.time of the last ranged attack; the next one fires after interval_MgAtkTime.
	/// </summary>
	public float remainingTime_MgAct;
	public float interval_MgAtkTime = 3f;
	public bool mgAtk_flg;
	public bool d1_AtkVector_Process_flg;
	public float d1_Atk_RemainingTime;
	public float interval_d1_Atk = 1.5f;
	public float speed_d1_Atk = 17f;
	/// <summary>
	/// Distance at which a charge ends in DirectAttack.
	/// </summary>
	public float d1_approachDistance = 1f;
	public GameObject DirectATK_MeleePrefab;
	/// <summary>
	/// Makes the retreat choose its direction once, on the first Away frame.
	/// </summary>
	public bool awayFirst_flg;
	public float away_RemainingTime;
	public float interval_away = 1f;
	public float speedAway = 17f;
	/// <summary>
	/// Band flags, set from the distance each Moving frame and all cleared once a heading is chosen
	/// from them.
	/// </summary>
	public bool d1d2_flg;
	public bool d1_flg;
	public bool d2_flg;
	public n_FB_EnemyVoice_DB fb_EnemyVoice_DB_cash;
	public n_FB_EnemyVoice_New_DB fb_EnemyVoice_New_DB_cash;
	public AudioSource FB_BossVoice_AudioSource_cash;
	/// <summary>
	/// Copied from the Enemy-tagged Status_Boss1 in Start; it keeps -10 if Start finds no battle
	/// controller.
	/// </summary>
	public int FB_E_VoiceNo_cp = -10;
	/// <summary>
	/// When set, Start takes the voice audio source from the Tutorial_Controll object instead of a
	/// free-battle controller.
	/// </summary>
	public bool tutorial_flg;
	/// <summary>
	/// When set, voices play through the SE_AudioBattleSystem source rather than the controller's
	/// own source.
	/// </summary>
	public bool notHuman_Boss_flg;
	/// <summary>
	/// True for 3 seconds after BossTrRotate_Adjust moves the boss, which keeps the coroutines
	/// started on later frames from acting again.
	/// </summary>
	public bool up_Adjust_flg;
	/// <summary>
	/// When set, Update does nothing.
	/// </summary>
	public bool dead_flg_copy;
	/// <summary>
	/// Used only for knockback movement; the AI moves through characterController_cash, which Start
	/// fills from the same component.
	/// </summary>
	public CharacterController controller;

	/// <summary>
	/// Sets the starting state before the first Update reads it.
	/// </summary>
	public virtual void Awake()
	{
		followState_Boss1 = AIState_Boss1.Moving;
	}

	/// <summary>
	/// Overrides the inspector values, so a close-range charge always lasts between 0.5 and 0.8
	/// seconds.
	/// </summary>
	public virtual void Init_interval_d1_Atk_hum_MAX_MIN()
	{
		interval_d1_Atk_hum_Min = 0.5f;
		interval_d1_Atk_hum_Max = 0.8f;
	}

	/// <summary>
	/// Fills every cache that Update, Attack, DirectAttack and Timer_FootStep read, so it must
	/// finish before they run.
	/// </summary>
	public virtual void Start()
	{
		Init_interval_d1_Atk_hum_MAX_MIN();
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Outside the tutorial, the voice database and source come from whichever battle
		// controller tag exists. If neither exists, none of the voice fields are assigned here.
		if (!tutorial_flg)
		{
			if ((bool)GameObject.FindGameObjectWithTag("FreeBattle_Controll"))
			{
				fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB)GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
				FB_E_VoiceNo_cp = ((Status_Boss1)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(Status_Boss1))).FB_E_VoiceNo;
				if (!notHuman_Boss_flg)
				{
					FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("FreeBattle_Controll").GetComponent(typeof(AudioSource));
				}
				else
				{
					FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
				}
			}
			else if ((bool)GameObject.FindGameObjectWithTag("FreeBattle_Controll_NormalBoss"))
			{
				fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB)GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
				FB_E_VoiceNo_cp = ((Status_Boss1)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(Status_Boss1))).FB_E_VoiceNo;
				if (!notHuman_Boss_flg)
				{
					FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("FreeBattle_Controll_NormalBoss").GetComponent(typeof(AudioSource));
				}
				else
				{
					FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
				}
			}
		}
		else
		{
			fb_EnemyVoice_New_DB_cash = (n_FB_EnemyVoice_New_DB)GameObject.FindGameObjectWithTag("FB_EnemyVoice_DB_New").GetComponent(typeof(n_FB_EnemyVoice_New_DB));
			FB_E_VoiceNo_cp = ((Status_Boss1)GameObject.FindGameObjectWithTag("Enemy").GetComponent(typeof(Status_Boss1))).FB_E_VoiceNo;
			if (!notHuman_Boss_flg)
			{
				FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("Tutorial_Controll").GetComponent(typeof(AudioSource));
			}
			else FB_BossVoice_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioBattleSystem").GetComponent(typeof(AudioSource));
		}
		// Tags the boss so other scripts can find it as Enemy.
		gameObject.tag = "Enemy";
		// An inspector-assigned target is kept only until the first unpaused Update, which
		// re-targets the closest Player every frame.
		if (!followTarget) 
		{
			followTarget = FindClosest().transform;
		}
		if (!attackPoint) 
		{
			attackPoint = transform;
		}
		// Attack stats are copied once here; each spawned bullet receives these values.
		atk = ((Status_Boss1)GetComponent(typeof(Status_Boss1))).atk;
		matk = ((Status_Boss1)GetComponent(typeof(Status_Boss1))).matk;
		if (!crystal_flg)
		{
			// In the legacy Animation system a higher layer takes precedence, so death (15)
			// overrides hurt (10), which overrides the ranged attack (9) and the charge strike
			// (8).
			animation.Play(idleAnimation.name);
			animation[attackAnimation.name].layer = 9;
			animation[attackAnimation_d1.name].layer = 8;
			animation[hurtAnimation.name].layer = 10;
			animation[dieAnimation.name].layer = 15;
			// Hurt plays once and stops, instead of looping over the movement clip.
			animation[hurtAnimation.name].wrapMode = WrapMode.Once;
		}
		playerManage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		menu_Main_cash = (n_Menu_Main)playerManage_cash.GetComponent(typeof(n_Menu_Main));
		characterController_cash = (CharacterController)GetComponent(typeof(CharacterController));
		stTime = Time.time;
	}

	/// <summary>
	/// Plays the footstep at most once per interval_cp seconds. For example, with 0.4 and a last
	/// step at 10.0, the next one sounds on the first call after 10.4.
	/// </summary>
	public virtual void Timer_FootStep(float interval_cp)
	{
		if (!(Time.time > interval_cp + counter))
		{
			return;
		}
		counter = Time.time;
		FB_BossVoice_AudioSource_cash.PlayOneShot(fb_EnemyVoice_New_DB_cash.voE_FootSound);
	}

	/// <summary>
	/// Update calls this every unpaused frame, so the boss always follows whichever Player-tagged
	/// object is nearest.
	/// </summary>
	public virtual void SetAgainTargetPlayer()
	{
		followTarget = FindClosest().transform;
	}

	/// <summary>
	/// Target position flattened to the boss's own height, so a look or move toward it stays
	/// horizontal.
	/// </summary>
	public virtual Vector3 GetDestination()
	{
		Vector3 result = followTarget.position;
		result.y = transform.position.y;
		return result;
	}

	/// <summary>
	/// Update starts one of these every unpaused frame. If the boss is above y = 100, it is put
	/// back at the Boss_Spawn_Position transform, and up_Adjust_flg is held for 3 seconds so the
	/// overlapping coroutines leave it alone meanwhile.
	/// </summary>
	public virtual IEnumerator BossTrRotate_Adjust()
	{
		if (transform.rotation.x == 90)
		{
			Quaternion rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			up_Adjust_flg = true;
			yield return new WaitForSeconds(3f);
			up_Adjust_flg = false;
		}
		// Only a boss above height 100 that is not already in an adjustment window is moved.
		if (transform.position.y <= 100 || up_Adjust_flg)
		{
			yield break;
		}
		// Position and rotation are copied from the spawn marker one component at a time; the
		// result is the marker's full position and x, y, z rotation components.
		GameObject boss_Spawn_Position_cash = GameObject.FindGameObjectWithTag("Boss_Spawn_Position");
		Transform boss_Spawn_Position_Trf_cash = (Transform)boss_Spawn_Position_cash.GetComponent(typeof(Transform));
		Vector3 position = transform.position;
		position.x = boss_Spawn_Position_Trf_cash.position.x;
		transform.position = position;
		position = transform.position;
		position.y = boss_Spawn_Position_Trf_cash.position.y;
		transform.position = position;
		position = transform.position;
		position.z = boss_Spawn_Position_Trf_cash.position.z;
		transform.position = position;
		Quaternion spawnRotation = transform.rotation;
		spawnRotation.x = boss_Spawn_Position_Trf_cash.rotation.x;
		transform.rotation = spawnRotation;
		spawnRotation = transform.rotation;
		spawnRotation.y = boss_Spawn_Position_Trf_cash.rotation.y;
		transform.rotation = spawnRotation;
		spawnRotation = transform.rotation;
		spawnRotation.z = boss_Spawn_Position_Trf_cash.rotation.z;
		transform.rotation = spawnRotation;
		up_Adjust_flg = true;
		yield return new WaitForSeconds(3f);
		up_Adjust_flg = false;
	}

	/// <summary>
	/// Runs the whole AI each frame unless the boss is dead or the main menu is open. Each state
	/// either picks a new plan or keeps moving along direction_Act.
	/// </summary>
	public virtual void Update()
	{
		if (!dead_flg_copy)
		{
			menuMain_copy_flg = menu_Main_cash.menuMain_flg;
			if (!menuMain_copy_flg)
			{
				// A new coroutine each frame; up_Adjust_flg keeps them from repeating a reset.
				StartCoroutine_Auto(BossTrRotate_Adjust());
				SetAgainTargetPlayer();
				// The player's combo counter and dash flag are copied before the freeze check, so
				// KnockBack sees current values even while the boss is frozen.
				GameObject playerManageZTarget_cash = GameObject.FindGameObjectWithTag("Player");
				c_copy = ((n_AttackTrigger)playerManageZTarget_cash.GetComponent(typeof(n_AttackTrigger))).c;
				fDashAttack_flg_copy = ((ThirdPersonController)playerManageZTarget_cash.GetComponent(typeof(ThirdPersonController))).fDashAttack_flg;
				// Knockback sliding replaces the AI entirely and ignores freeze.
				if (flinch)
				{
					controller.Move(knock * 6f * Time.deltaTime);
				}
				else
				{
					if (freeze)
					{
						return;
					}
					if (!followTarget)
					{
						return;
					}
					Vector3 toTarget = default(Vector3);
					float targetDistance = default(float);
					float randomX = default(float);
					float randomZ = default(float);
					Vector3 sideVector = Vector3.zero;
					float sideRate = 1f;
					int sideRoll = default(int);
					// Long-range mode: the boss wanders at mid range, rushes in when the target is
					// close and walks straight in when it is far.
					if (longRange_Battle_flg)
					{
						if (followState_Boss1 == AIState_Boss1.Moving)
						{
							// With distance1 9 and distance2 18, a distance of 12 sets the middle
							// band, 5 the close band and 20 the far band. The flags persist until
							// a heading is chosen.
							toTarget = followTarget.position - transform.position;
							targetDistance = toTarget.magnitude;
							if (distance1 <= targetDistance && targetDistance <= distance2)
							{
								d1d2_flg = true;
								d1_flg = false;
								d2_flg = false;
							}
							else if (targetDistance < distance1)
							{
								d1d2_flg = false;
								d1_flg = true;
								d2_flg = false;
							}
							else if (distance2 < targetDistance)
							{
								d1d2_flg = false;
								d1_flg = false;
								d2_flg = true;
							}
							// On the frame the timer expires, the boss only picks a heading. On
							// every other frame it moves along the last heading.
							if (remainingTime_Act + interval_Act < Time.time)
							{
								interval_Act = UnityEngine.Random.Range(interval_Act_Min, interval_Act_Max);
								toTarget = followTarget.position - transform.position;
								targetDistance = toTarget.magnitude;
								// Middle band: a random diagonal. Each component is nonzero with a
								// sign chosen 50/50, because the integer Range(1, 3) yields 1 or
								// 2.
								if (d1d2_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									if (UnityEngine.Random.Range(1, 3) == 1)
									{
										randomX = UnityEngine.Random.Range(-1f, -0.001f);
									}
									else
									{
										randomX = UnityEngine.Random.Range(0.001f, 1f);
									}
									if (UnityEngine.Random.Range(1, 3) == 1)
									{
										randomZ = UnityEngine.Random.Range(-1f, -0.001f);
									}
									else
									{
										randomZ = UnityEngine.Random.Range(0.001f, 1f);
									}
									direction_Act.x = randomX;
									direction_Act.y = 0;
									direction_Act.z = randomZ;
									direction_Act = direction_Act.normalized;
								}
								else if (d1_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									followState_Boss1 = AIState_Boss1.DirectAttackking;
									direction_Act = toTarget.normalized;
									d1_Atk_RemainingTime = Time.time;
									interval_d1_Atk = UnityEngine.Random.Range(interval_d1_Atk_Min, interval_d1_Atk_Max);
								}
								// Far band: walk straight toward the target until the next choice.
								if (d2_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									direction_Act = toTarget.normalized;
								}
								remainingTime_Act = Time.time;
							}
							else
							{
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speedDirection_Act * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
							}
							// The ranged attack runs on its own timer in Moving only. Its freeze
							// flag halts movement through the early return above until the attack
							// finishes.
							if (remainingTime_MgAct + interval_MgAtkTime < Time.time)
							{
								StartCoroutine_Auto(Attack());
								interval_MgAtkTime = UnityEngine.Random.Range(interval_MgAtkTime_Min, interval_MgAtkTime_Max);
								remainingTime_MgAct = Time.time;
							}
						}
						else if (followState_Boss1 == AIState_Boss1.DirectAttackking)
						{
							// A charge that runs out of time without reaching the target still
							// switches to the retreat.
							if (d1_Atk_RemainingTime + interval_d1_Atk <= Time.time)
							{
								followState_Boss1 = AIState_Boss1.Away;
								awayFirst_flg = true;
								interval_away = UnityEngine.Random.Range(interval_away_Min, interval_away_Max);
								away_RemainingTime = Time.time;
							}
							else
							{
								// The long-range charge keeps the direction fixed when it started
								// and does not re-aim.
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speed_d1_Atk * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
								toTarget = followTarget.position - transform.position;
								targetDistance = toTarget.magnitude;
								// Reaching d1_approachDistance triggers the melee strike and an
								// immediate retreat.
								if (!(targetDistance > d1_approachDistance))
								{
									StartCoroutine_Auto(DirectAttack());
									followState_Boss1 = AIState_Boss1.Away;
									away_RemainingTime = Time.time;
									awayFirst_flg = true;
									interval_away = UnityEngine.Random.Range(interval_away_Min, interval_away_Max);
								}
							}
						}
						else if (followState_Boss1 == AIState_Boss1.Away)
						{
							// Retreat until interval_away has elapsed, then return to Moving.
							if (away_RemainingTime + interval_away <= Time.time)
							{
								followState_Boss1 = AIState_Boss1.Moving;
							}
							else
							{
								// The retreat heading is set once, directly away from the target's
								// position at that moment.
								if (awayFirst_flg)
								{
									awayFirst_flg = false;
									toTarget = followTarget.position - transform.position;
									direction_Act = -1 * toTarget.normalized;
								}
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speedAway * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
							}
						}
					}
					else if (closeRange_Battle_flg)
					{
						// Close-range mode: moves are biased sideways around the target, charges
						// home in, and each retreat can turn into something else.
						if (followState_Boss1 == AIState_Boss1.Moving)
						{
							toTarget = followTarget.position - transform.position;
							targetDistance = toTarget.magnitude;
							if (distance1 <= targetDistance && targetDistance <= distance2)
							{
								d1d2_flg = true;
								d1_flg = false;
								d2_flg = false;
							}
							else if (targetDistance < distance1)
							{
								d1d2_flg = false;
								d1_flg = true;
								d2_flg = false;
							}
							else if (distance2 < targetDistance)
							{
								d1d2_flg = false;
								d1_flg = false;
								d2_flg = true;
							}
							if (remainingTime_Act + interval_Act < Time.time)
							{
								interval_Act = UnityEngine.Random.Range(interval_Act_Min, interval_Act_Max);
								toTarget = followTarget.position - transform.position;
								targetDistance = toTarget.magnitude;
								if (d1d2_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									// Cross(up, toTarget) is horizontal and perpendicular to the
									// target line. sideRoll runs 1–9, so 1–5 (5 of 9) bias one way
									// and 6–9 the other. Adding sideRate × side to the unit target
									// vector angles the path; for example, 1.0 gives 45° and 0.5
									// about 26.6°.
									sideVector = Vector3.Cross(N_vector, toTarget);
									sideVector = sideVector.normalized;
									sideRoll = UnityEngine.Random.Range(1, 10);
									if (1 <= sideRoll && sideRoll <= 5)
									{
										sideRate = -1 * UnityEngine.Random.Range(d1d2_DirDeg_Max, d1d2_DirDeg_Min);
									}
									else
									{
										sideRate = 1 * UnityEngine.Random.Range(d1d2_DirDeg_Max, d1d2_DirDeg_Min);
									}
									toTarget = toTarget.normalized;
									direction_Act = toTarget + sideRate * sideVector;
									direction_Act.y = 0;
									direction_Act = direction_Act.normalized;
								}
								else if (d1_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									followState_Boss1 = AIState_Boss1.DirectAttackking;
									direction_Act = toTarget.normalized;
									d1_Atk_RemainingTime = Time.time;
									// Uses the hum range, which Start sets to 0.5–0.8 seconds.
									interval_d1_Atk = UnityEngine.Random.Range(interval_d1_Atk_hum_Min, interval_d1_Atk_hum_Max);
								}
								// Far band: same construction with the d2 bias. With 0.3–0.5, the
								// path leans about 17°–27° off the direct line while still closing
								// in.
								if (d2_flg)
								{
									d1d2_flg = false;
									d1_flg = false;
									d2_flg = false;
									sideVector = Vector3.Cross(N_vector, toTarget);
									sideVector = sideVector.normalized;
									sideRoll = UnityEngine.Random.Range(1, 10);
									if (1 <= sideRoll && sideRoll <= 5)
									{
										sideRate = -1 * UnityEngine.Random.Range(d2_DirDeg_Max, d2_DirDeg_Min);
									}
									else
									{
										sideRate = 1 * UnityEngine.Random.Range(d2_DirDeg_Max, d2_DirDeg_Min);
									}
									toTarget = toTarget.normalized;
									direction_Act = toTarget + sideRate * sideVector;
									direction_Act.y = 0;
									direction_Act = direction_Act.normalized;
								}
								remainingTime_Act = Time.time;
							}
							else
							{
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speedDirection_Act * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
							}
							if (remainingTime_MgAct + interval_MgAtkTime < Time.time)
							{
								StartCoroutine_Auto(Attack());
								interval_MgAtkTime = UnityEngine.Random.Range(interval_MgAtkTime_Min, interval_MgAtkTime_Max);
								remainingTime_MgAct = Time.time;
							}
						}
						else if (followState_Boss1 == AIState_Boss1.DirectAttackking)
						{
							if (d1_Atk_RemainingTime + interval_d1_Atk <= Time.time)
							{
								followState_Boss1 = AIState_Boss1.Away;
								awayFirst_flg = true;
								interval_away = UnityEngine.Random.Range(interval_away_Min, interval_away_Max);
								away_RemainingTime = Time.time;
							}
							else
							{
								// Unlike long range, the charge re-aims at the target every frame.
								toTarget = followTarget.position - transform.position;
								direction_Act = toTarget.normalized;
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speed_d1_Atk * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
								toTarget = followTarget.position - transform.position;
								targetDistance = toTarget.magnitude;
								if (!(targetDistance > d1_approachDistance))
								{
									StartCoroutine_Auto(DirectAttack());
									followState_Boss1 = AIState_Boss1.Away;
									away_RemainingTime = Time.time;
									awayFirst_flg = true;
									interval_away = UnityEngine.Random.Range(interval_away_Min, interval_away_Max);
								}
							}
						}
						else if (followState_Boss1 == AIState_Boss1.Away)
						{
							// Clearing awayFirst_flg here means the next retreat starts fresh.
							if (away_RemainingTime + interval_away <= Time.time)
							{
								followState_Boss1 = AIState_Boss1.Moving;
								awayFirst_flg = false;
							}
							else
							{
								if (awayFirst_flg)
								{
									awayFirst_flg = false;
									toTarget = followTarget.position - transform.position;
									direction_Act = -1 * toTarget.normalized;
									// The behaviour roll decides, once per retreat, whether the
									// retreat continues, changes state or becomes sideways. The
									// rest of this frame still moves along the retreat heading,
									// and a new state takes effect next frame.
									int behaveRoll = UnityEngine.Random.Range(1, Max_Rate);
									if (behaveRate[0].behaveRate_Min <= behaveRoll && behaveRoll <= behaveRate[0].behaveRate_Max)
									{
										followState_Boss1 = AIState_Boss1.DirectAttackking;
										d1_Atk_RemainingTime = Time.time;
									}
									else if (behaveRate[1].behaveRate_Min <= behaveRoll && behaveRoll <= behaveRate[1].behaveRate_Max)
									{
										followState_Boss1 = AIState_Boss1.Moving;
									}
									else
									{
										// Sidestep retreat: the biased vector toward the target is
										// negated, so the boss backs off on a diagonal.
										if (behaveRate[2].behaveRate_Min <= behaveRoll && behaveRoll <= behaveRate[2].behaveRate_Max)
										{
											toTarget = followTarget.position - transform.position;
											sideVector = Vector3.Cross(N_vector, toTarget);
											sideVector = sideVector.normalized;
											sideRoll = UnityEngine.Random.Range(1, 10);
											if (1 <= sideRoll && sideRoll <= 5)
											{
												sideRate = -1 * UnityEngine.Random.Range(Aw_DirDeg_Max, Aw_DirDeg_Min);
											}
											else
											{
												sideRate = 1 * UnityEngine.Random.Range(Aw_DirDeg_Max, Aw_DirDeg_Min);
											}
											toTarget = toTarget.normalized;
											direction_Act = toTarget + sideRate * sideVector;
											direction_Act.y = 0;
											direction_Act = -1 * direction_Act.normalized;
										}
									}
								}
								transform.rotation = Quaternion.LookRotation(direction_Act);
								characterController_cash.Move(direction_Act * speedAway * Time.deltaTime);
								if (footFound_flg)
								{
									Timer_FootStep(interval);
								}
								animation.CrossFade(movingAnimation.name, 0.2f);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Interrupts the boss unless stability is set. It faces the target on the horizontal plane,
	/// takes the local back direction as the knockback, starts the KnockBack timing and swaps
	/// animations.
	/// </summary>
	public virtual void Flinch(Vector3 dir)
	{
		if (!stability)
		{
			// Makes an Attack still in its wind-up skip its spawn.
			cancelAttack = true;
			Vector3 lookPoint = followTarget.position;
			lookPoint.y = transform.position.y;
			transform.LookAt(lookPoint);
			knock = transform.TransformDirection(Vector3.back);
			StartCoroutine_Auto(KnockBack());
			if (!crystal_flg)
			{
				// QueueMode 2 is PlayNow, so the hurt clip starts immediately instead of waiting
				// for the current clip.
				animation.PlayQueued(hurtAnimation.name, (QueueMode)2);
			}
			if (!crystal_flg)
			{
				animation.CrossFade(movingAnimation.name, 0.2f);
			}
		}
	}

	/// <summary>
	/// Sets how long the boss slides from the player's combo step. Step 1 or 2 lasts 0.2 s and step
	/// 0 lasts 0.5 s. Step 3 first freezes the boss in place for 0.5 s and then slides for 0.8 s. A
	/// dash attack adds 0.8 s, so step 0 with a dash slides for 1.3 s.
	/// </summary>
	public virtual IEnumerator KnockBack()
	{
		bool fli3 = default(bool);
		bool fli_fDashAttack_flg = default(bool);
		// c_copy is read again after this wait, and Update keeps refreshing it during freeze, so a
		// changed value can add its own wait below.
		if (c_copy == 3)
		{
			freeze = true;
			yield return new WaitForSeconds(0.5f);
			freeze = false;
			fli3 = true;
		}
		if (fDashAttack_flg_copy)
		{
			fli_fDashAttack_flg = true;
		}
		flinch = true;
		if (c_copy == 1)
		{
			yield return new WaitForSeconds(0.2f);
		}
		else if (c_copy == 2)
		{
			yield return new WaitForSeconds(0.2f);
		}
		else if (c_copy == 0)
		{
			yield return new WaitForSeconds(0.5f);
		}
		if (fli3)
		{
			yield return new WaitForSeconds(0.8f);
		}
		if (fli_fDashAttack_flg)
		{
			yield return new WaitForSeconds(0.8f);
		}
		flinch = false;
	}

	/// <summary>
	/// Ranged attack: after the guard checks, it freezes movement, waits attackCast, then faces the
	/// player and spawns one bullet with a voice line. It then waits attackDelay before unfreezing.
	/// A flinch during the wind-up ends the attack without a spawn.
	/// </summary>
	public virtual IEnumerator Attack()
	{
		// Does nothing while the menu is open, once health is 0 or below, or before stTime.
		if (!menuMain_copy_flg && !(((Status_Boss1)GetComponent(typeof(Status_Boss1))).health <= 0) && !(Time.time < 0 + stTime))
		{
			cancelAttack = false;
			// A boss already flinching skips the whole attack.
			if (!flinch)
			{
				freeze = true;
				if (!crystal_flg)
				{
					animation.Play(attackAnimation.name);
				}
				yield return new WaitForSeconds(attackCast);
				if (!flinch)
				{
					if (!cancelAttack)
					{
						GameObject currentLockOn_Player = GameObject.FindGameObjectWithTag("Player");
						Vector3 autoVector = currentLockOn_Player.transform.position - transform.position;
						autoVector = autoVector.normalized;
						transform.rotation = Quaternion.LookRotation(autoVector);
						Transform bulletShootout = null;
						// Range(0, 10) yields 0–9, and that roll is matched against the three
						// mgAtk ranges in order.
						int random_No = UnityEngine.Random.Range(0, 10);
						int randomVoice_No = 0;
						if (mgAtk1_min <= random_No && random_No <= mgAtk1_max)
						{
							randomVoice_No = UnityEngine.Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_MgAtk1.Length);
							FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_MgAtk1[randomVoice_No];
							FB_BossVoice_AudioSource_cash.Play();
							bulletShootout = (Transform)UnityEngine.Object.Instantiate(bulletPrefab_1, attackPoint.transform.position + Vector3.up * generatePrefabHeight, attackPoint.transform.rotation);
						}
						else if (mgAtk2_min <= random_No && random_No <= mgAtk2_max)
						{
							randomVoice_No = UnityEngine.Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_MgAtk2.Length);
							FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_MgAtk2[randomVoice_No];
							FB_BossVoice_AudioSource_cash.Play();
							bulletShootout = (Transform)UnityEngine.Object.Instantiate(bulletPrefab_2, attackPoint.transform.position + Vector3.up * generatePrefabHeight, attackPoint.transform.rotation);
						}
						else if (mgAtk3_min <= random_No && random_No <= mgAtk3_max)
						{
							// The third bullet takes its voice 50/50 from the first or the second
							// attack list.
							int tmp_voiceNo = UnityEngine.Random.Range(0, 2);
							if (tmp_voiceNo == 0)
							{
								randomVoice_No = UnityEngine.Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_MgAtk1.Length);
								FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_MgAtk1[randomVoice_No];
							}
							else
							{
								randomVoice_No = UnityEngine.Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_MgAtk2.Length);
								FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_MgAtk2[randomVoice_No];
							}
							FB_BossVoice_AudioSource_cash.Play();
							bulletShootout = (Transform)UnityEngine.Object.Instantiate(bulletPrefab_3, attackPoint.transform.position + Vector3.up * generatePrefabHeight, attackPoint.transform.rotation);
						}
						((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Enemy");
						((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).atk_copy = atk;
						((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).matk_copy = matk;
					}
					// The boss stays frozen through the recovery even when the spawn was
					// cancelled.
					yield return new WaitForSeconds(attackDelay);
					freeze = false;
					if (!crystal_flg)
					{
						if (footFound_flg)
						{
							Timer_FootStep(interval);
						}
						animation.CrossFade(movingAnimation.name, 0.2f);
					}
				}
				else
				{
					// A flinch during the wind-up only releases the freeze; the knockback takes
					// over movement.
					freeze = false;
				}
			}
		}
	}

	/// <summary>
	/// Melee strike triggered at the end of a charge. It has the same guards as Attack but no
	/// wind-up, so the melee prefab spawns in the same frame, and the boss stays frozen for
	/// attackDelay.
	/// </summary>
	public virtual IEnumerator DirectAttack()
	{
		if (!menuMain_copy_flg && !(((Status_Boss1)GetComponent(typeof(Status_Boss1))).health <= 0) && !(Time.time < 0 + stTime))
		{
			cancelAttack = false;
			freeze = true;
			if (!crystal_flg)
			{
				int randomVoice_No = 0;
				randomVoice_No = UnityEngine.Random.Range(0, fb_EnemyVoice_New_DB_cash.voE_Atk1.Length);
				FB_BossVoice_AudioSource_cash.clip = fb_EnemyVoice_New_DB_cash.voE_Atk1[randomVoice_No];
				FB_BossVoice_AudioSource_cash.Play();
				animation.Play(attackAnimation_d1.name);
			}
			if (!cancelAttack)
			{
				GameObject currentLockOn_Player = GameObject.FindGameObjectWithTag("Player");
				Vector3 autoVector = currentLockOn_Player.transform.position - transform.position;
				autoVector = autoVector.normalized;
				transform.rotation = Quaternion.LookRotation(autoVector);
				GameObject bulletShootout = (GameObject)UnityEngine.Object.Instantiate(DirectATK_MeleePrefab, attackPoint.transform.position + Vector3.up * generatePrefabHeight, attackPoint.transform.rotation);
				((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Enemy");
			}
			yield return new WaitForSeconds(attackDelay);
			freeze = false;
			if (!crystal_flg)
			{
				if (footFound_flg)
				{
					Timer_FootStep(interval);
				}
				animation.CrossFade(movingAnimation.name, 0.2f);
			}
		}
	}

	/// <summary>
	/// Returns the Player-tagged object nearest to the boss. Squared distances are compared to
	/// avoid square roots, and on a tie the earlier object is kept. With no such objects the loop
	/// never runs and null is returned.
	/// </summary>
	public virtual GameObject FindClosest()
	{
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Player");
		if (gos == null)
		{
			return null;
		}
		GameObject closest = null;
		float closestDistance = float.PositiveInfinity;
		Vector3 position = transform.position;
		Vector3 diff = default(Vector3);
		float curDistance = default(float);
		for (int i = 0; i < gos.Length; i++)
		{
			diff = gos[i].transform.position - position;
			curDistance = diff.sqrMagnitude;
			if (!(curDistance >= closestDistance))
			{
				closest = gos[i];
				closestDistance = curDistance;
			}
		}
		return closest;
	}
}
