using UnityEngine;
using System.Collections;

 [System.Serializable] public class Player_AttackController_MG : MonoBehaviour {

//////////////////////////////////////////////////////////////////////////////////////
//////////////////////////////////////////// forceMG

/// move speed start
 public float attackMove_1 = 0.3f;
 public float attackMove_2 = 0.3f;
/// move speed end

/// attack1 start  
 public float attackSpeed_MG1 = 1.8f; // 1st attack speed
 public float attackHitTime_MG1 = 0.3f; // after 'attackHitTime' secousnds, deal the damage
 public float attackTime_MG1 = 0.4f; // it takes 'attackTime' seconds untill the player can input new order
 public Vector3 attackPosition_MG1 = new Vector3(0, 0, 0.8f); // where to instantiate damagearea 
 public float attackRadius_MG1 = 2.75f; // attack radius
 public float damage_MG1 = 40; // amount of damage to deal
/// attack1 end
 
/// attack2 start
 public float attackSpeed_MG2 = 1.2f; // 2nd attack speed
 public float attackHitTime_MG2 = 0.3f; // after 'attackHitTime' secousnds, deal the damage
 public float attackTime_MG2 = 0.4f; // it takes 'attackTime' seconds untill the player can input new order
 public Vector3 attackPosition_MG2 = new Vector3(0, 0, 0.8f); // where to instantiate damagearea 
 public float attackRadius_MG2 = 2.75f; // attack radius
 public float damage_MG2 = 40; // amount of damage to deal
/// attack2 end

 // for enemy hit action
 public float blowAngle_MG;
 public Vector3 blowDirection_MG;
 
 // for attack Condition Control
 public bool flag_SeriesOfAttack_1_MG = false;
 public bool flag_SeriesOfAttack_2_MG = false;
 public bool falg_lastComb_MG = false;
 public float timerAtk1_MG = 100; 
 public float timerAtk2_MG = 100; 
 
 // for attack Animation
 public AnimationClip attackAnimation_SW1;
 public AnimationClip attackAnimation_SW2;

/// forceMG attack
 public bool busy_MG1 = false; // to check whether one attack is finished or not
 private Vector3 attackLocation_MG1; // where the damage is applied
 public bool busy_MG2 = false; // to check whether one attack is finished or not
 private Vector3 attackLocation_MG2; // where the damage is applied
 
 private GameObject[] enemies;
 private Transform enemyTrans;
 
 // for action slam
 public Vector3 slamDirection;
 
 public bool slamDebug;
 public bool isAttackMG;

 // Player Controller Object
 public ThirdPersonController playerController;
 
 // Controller Object for CheckGround
 public CharacterController controller;
 ///////////////////////////////////////////////////////
 /// for forceShot1
 public GameObject forceMG1_Bullet;
 public float mgBulletVelocity = 0.5f;

 // for mpControl
 public Player_Status playerStatus;

 public bool mpAutoHeal_Flag = false;

 ///////////////////////////////////////////////////////

 public void Start () {

  flag_SeriesOfAttack_1_MG = false;
  flag_SeriesOfAttack_2_MG = false;
  timerAtk1_MG = 100; 
  timerAtk2_MG = 100;
  isAttackMG = false;
  falg_lastComb_MG = false;
  blowAngle_MG = 0;
  mpAutoHeal_Flag = false;
 }
 
 public void Update() {

  // MG attacks need mpBace above zero and no active MP auto-heal. Since 10 is subtracted per
  // attack with no floor, a value of 5 still allows one more attack and ends at -5.
  if(!busy_MG1 && !busy_MG2 && Input.GetButton("Attack_MG") && !flag_SeriesOfAttack_1_MG && playerStatus.mpBace > 0 && playerStatus.mpAutoHeal_Flag == false)
  {
   StartCoroutine(DidAttack_MG1());
   busy_MG1 = true;
  }
  if(timerAtk1_MG > 0.8f)
   flag_SeriesOfAttack_1_MG = false;
  
  // The second step needs step one's flag, so it can only follow step one within 0.8 seconds.
  // falg_lastComb_MG stops it from repeating until step one runs again.
  if(!falg_lastComb_MG && Input.GetButton("Attack_MG") && flag_SeriesOfAttack_1_MG && playerStatus.mpBace > 0
    && timerAtk1_MG <= 0.8f && playerStatus.mpAutoHeal_Flag == false)
  {
   StartCoroutine(DidAttack_MG2());
   busy_MG2 = true;
  }
  
  if(flag_SeriesOfAttack_1_MG && timerAtk1_MG < 10) // when we free in w8 for the next attack, start countTime
   timerAtk1_MG += Time.deltaTime; // count up
 
  if(timerAtk1_MG > 10) // at max get 10sec after 1st motion we free w8
   timerAtk1_MG = 100; // set to huge value, so that the first if wont executed next time
 }
 
 public IEnumerator DidAttack_MG1()
 {
 // actual attack
  //play the animation
  isAttackMG = true;
  timerAtk1_MG = 0;  
  animation.CrossFade("BG_Attack", 0.1f);
  // The bullet spawns 1.1 units above the player's pivot.
  Vector3 mgBulletPosition = transform.position;
  mgBulletPosition.y +=1.1f;
  GameObject mg1_Bullet = (GameObject)Instantiate(forceMG1_Bullet,mgBulletPosition , transform.rotation);
  // Bullet speed comes from the player's current movement times 20, not from the facing direction.
  // A standing player gives copyMovement-based speed, which may be zero.
  mg1_Bullet.rigidbody.AddForce(playerController.copyMovement*20,ForceMode.VelocityChange);
  yield return new WaitForSeconds(attackHitTime_MG1);

  attackLocation_MG1 = transform.TransformPoint(attackPosition_MG1); // determine where to instantiate damagearea
   
  enemies = GameObject.FindGameObjectsWithTag ("Enemy");
  for(int i=0; i < enemies.Length; i++)
  {
   if(Vector3.Distance(enemies[i].transform.position, attackLocation_MG1) < attackRadius_MG1)
    enemies[i].SendMessage("ApplyDamage", damage_MG1);
  }
  yield return new WaitForSeconds(attackTime_MG1 - attackHitTime_MG1);
  busy_MG1 = false; // free for the next one
  flag_SeriesOfAttack_1_MG = true;
  isAttackMG = false;
  falg_lastComb_MG = false;
  // MP is charged only at the end of the coroutine, about 0.4 s after firing. Until then the MP
  // checks in Update still see the old value.
  playerStatus.mpBace -=10;
 }

 public IEnumerator DidAttack_MG2()
 {
 // actual attack
  //play the animation
  isAttackMG = true;
  timerAtk2_MG = 0;  
  timerAtk1_MG = 100;
  flag_SeriesOfAttack_1_MG = false;
    
  animation.CrossFade("BG_Attack00", 0.1f);
  yield return new WaitForSeconds(attackHitTime_MG2);
  attackLocation_MG2 = transform.TransformPoint(attackPosition_MG2);
   
  enemies = GameObject.FindGameObjectsWithTag ("Enemy");
  for(int i=0; i < enemies.Length; i++)
  {
   if(Vector3.Distance(enemies[i].transform.position, attackLocation_MG2) < attackRadius_MG2)
    enemies[i].SendMessage("ApplyDamage", damage_MG2);
  }
  busy_MG2 = false;
  flag_SeriesOfAttack_2_MG = true;
  isAttackMG = false;
  // Clearing this needs step one to run again, so MG step two fires once per chain.
  falg_lastComb_MG = true;
  playerStatus.mpBace -=10;
 }

 public void OnDrawGizmosSelected()
 {
  Gizmos.color = Color.blue;
  Gizmos.DrawWireSphere(transform.TransformPoint(attackPosition_MG1), attackRadius_MG1);
 }
 
 public bool IsAttack() {
  return isAttackMG; // return PlayerStatus of isAttack
 }
 
 public void Main()
 {
  playerController = GetComponent<ThirdPersonController>();
  controller = GetComponent<CharacterController>();
  playerStatus = GetComponent<Player_Status>();
 }


//////////////////////////////////////////////////////////////////////////////////////
//////////////////////////////////////////// forceMG

}
