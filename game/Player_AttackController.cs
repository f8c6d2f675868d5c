using UnityEngine;
using System.Collections;

 [System.Serializable] public class Player_AttackController : MonoBehaviour {

//////////////////////////////////////////////////////////////////////////////////////
//////////////////////////////////////////// sword combat

/// move speed start
 public float attackMove_1 = 0.3f;
 public float attackMove_2 = 0.3f;
 public float attackMove_3 = 0.3f;
/// move speed end

/// attack1 start  
 public float attackSpeed_SW1 = 1.8f; // 1st attack speed
 public float attackHitTime_SW1 = 0.3f; // after 'attackHitTime' secousnds, deal the damage
 public float attackTime_SW1 = 0.4f; // it takes 'attackTime' seconds untill the player can input new order
 public Vector3 attackPosition_SW1 = new Vector3(0, 0, 0.8f); // where to instantiate damagearea 
 public float attackRadius_SW1 = 2.75f; // attack radius
 public float damage_SW1 = 40; // amount of damage to deal
/// attack1 end
 
/// attack2 start
 public float attackSpeed_SW2 = 1.2f; // 2nd attack speed
 public float attackHitTime_SW2 = 0.3f; // after 'attackHitTime' secousnds, deal the damage
 public float attackTime_SW2 = 0.4f; // it takes 'attackTime' seconds untill the player can input new order
 public Vector3 attackPosition_SW2 = new Vector3(0, 0, 0.8f); // where to instantiate damagearea 
 public float attackRadius_SW2 = 2.75f; // attack radius
 public float damage_SW2 = 40; // amount of damage to deal
/// attack2 end
 
/// attack3 start
 public float attackSpeed_SW3 = 1f; // 3rd attack speed
 public float attackHitTime_SW3 = 0.3f; // after 'attackHitTime' secousnds, deal the damage
 public float attackTime_SW3 = 0.4f; // it takes 'attackTime' seconds untill the player can input new order
 public Vector3 attackPosition_SW3 = new Vector3(0, 0, 0.8f); // where to instantiate damagearea 
 public float attackRadius_SW3 = 2.75f; // attack radius
 public float damage_SW3 = 40; // amount of damage to deal
/// attack3 end

 // for enemy hit action
 public float blowAngle;
 public Vector3 blowDirection;
 
 // for attack Condition Control
 public bool flag_SeriesOfAttack_1 = false;
 public bool flag_SeriesOfAttack_2 = false;
 public bool flag_SeriesOfAttack_3 = false;
 public bool falg_lastComb = false;
 public float timerAtk1 = 100; 
 public float timerAtk2 = 100; 
 
 // for attack Animation
 public AnimationClip attackAnimation_SW1;
 public AnimationClip attackAnimation_SW2;
 public AnimationClip attackAnimation_SW3;
 public AnimationClip attackAnimation_SW_comb;
 public AnimationClip attackAnimation_SW_skill;

/// other
 public AnimationClip damagedAnimation; // the animation to play when we get damages
/// other

/// sword combat attack
 public bool busy_SW1 = false; // to check whether one attack is finished or not
 private Vector3 attackLocation_SW1; // where the damage is applied
 public bool busy_SW2 = false; // to check whether one attack is finished or not
 private Vector3 attackLocation_SW2; // where the damage is applied
 public bool busy_SW3 = false; // to check whether one attack is finished or not
 private Vector3 attackLocation_SW3; // where the damage is applied
 
 private GameObject[] enemies;
 private Transform enemyTrans;
 
 // for action slam
 public Vector3 slamDirection;
 
 public bool slamDebug;
 public bool isAttackSW;

 // Player Controller Object
 public ThirdPersonController playerController;
 
 // Controller Object for CheckGround
 public CharacterController controller;

 ///////////////////////////////////////////////////////

 public void Start () {

  animation["BG_Attack"].speed = attackSpeed_SW1; // set the speed for our att1 animation
  animation["BG_Attack00"].speed = attackSpeed_SW2; // set the speed for our att2 animation
  animation["BG_Attack01"].speed = attackSpeed_SW3; // set the speed for our att3 animation
  
  flag_SeriesOfAttack_1 = false;
  flag_SeriesOfAttack_2 = false;
  flag_SeriesOfAttack_3 = false;
  timerAtk1 = 100; 
  timerAtk2 = 100;
  isAttackSW = false;
  falg_lastComb = false;
  blowAngle = 0;

 }
 
 public void Update() {

  // Step one only starts when no step runs and neither combo flag is set, so a press inside the
  // 0.8 second window after step one or two goes to the next step instead of restarting.
  if(!busy_SW1 && !busy_SW2 && !busy_SW3 && Input.GetButton("Attack_SW") && !flag_SeriesOfAttack_1 && !flag_SeriesOfAttack_2)
  {
   StartCoroutine(DidAttack_SW1());
   busy_SW1 = true;
  }
  // When the 0.8 second window after step one closes, the chain drops back to step one. timerAtk1
  // is parked at 100 while idle, so this also holds the flag false.
  if(timerAtk1 > 0.8f)
   flag_SeriesOfAttack_1 = false;
  
  if(!busy_SW2 && Input.GetButton("Attack_SW") && flag_SeriesOfAttack_1 && !flag_SeriesOfAttack_2
    && timerAtk1 <= 0.8f)
  {
   StartCoroutine(DidAttack_SW2());
   busy_SW2 = true;
  }
  if(timerAtk2 > 0.8f)
   flag_SeriesOfAttack_2 = false;
  
  // Step three is gated by falg_lastComb rather than busy_SW3, and it is set true only after step
  // three lands. Holding the button therefore cannot start a second step three until step one runs
  // again.
  if(!falg_lastComb && Input.GetButton("Attack_SW") && !flag_SeriesOfAttack_1 && flag_SeriesOfAttack_2
    && timerAtk2 <= 0.8f)
  {
   StartCoroutine(DidAttack_SW3());
   busy_SW3 = true;
  }

  // The window timer only counts while its flag is set. It stops near 10 seconds and then jumps to
  // 100 (see below), so it always stays above the 0.8 second window.
  if(flag_SeriesOfAttack_1 && timerAtk1 < 10) // when we free in w8 for the next attack, start countTime
   timerAtk1 += Time.deltaTime; // count up
  
  if(flag_SeriesOfAttack_2 && timerAtk2 < 10)
   timerAtk2 += Time.deltaTime;
   
  if(timerAtk1 > 10) // at max get 10sec after 1st motion we free w8
   timerAtk1 = 100; // set to huge value, so that the first if wont executed next time
  if(timerAtk2 > 10)
   timerAtk2 = 100;
   
 }
 
 public IEnumerator DidAttack_SW1()
 {
 // actual attack
  //play the animation
  isAttackSW = true;
  // Resetting the timer here means the 0.8 second window for step two is measured from the start
  // of step one, not from its end. With the defaults, step one ends at 0.4 s, which leaves 0.4 s
  // to press again.
  timerAtk1 = 0;  
 
  animation.CrossFade("BG_Attack", 0.1f);
  yield return new WaitForSeconds(attackHitTime_SW1);
  attackLocation_SW1 = transform.TransformPoint(attackPosition_SW1); // determine where to instantiate damagearea
   
  // Every object tagged Enemy is tested by its distance from the hit point. There is no facing or
  // line-of-sight check, and an empty result deals no damage.
  enemies = GameObject.FindGameObjectsWithTag ("Enemy");
  for(int i=0; i < enemies.Length; i++)
  {
   if(Vector3.Distance(enemies[i].transform.position, attackLocation_SW1) < attackRadius_SW1)
    enemies[i].SendMessage("ApplyDamage", damage_SW1);
  }
  // This waits out the rest of the attack after the hit. With the defaults that is 0.4 - 0.3 = 0.1
  // s. If attackTime is below attackHitTime, the wait is negative and returns on the next frame.
  yield return new WaitForSeconds(attackTime_SW1 - attackHitTime_SW1);
  busy_SW1 = false; // free for the next one
  flag_SeriesOfAttack_1 = true;
  isAttackSW = false;
  falg_lastComb = false;

 }

 public IEnumerator DidAttack_SW2()
 {
 // actual attack
  //play the animation
  isAttackSW = true;
  timerAtk2 = 0;  
  // Parking timerAtk1 at 100 and clearing flag 1 closes step one's window, so a held button cannot
  // start step two again while it runs.
  timerAtk1 = 100;
  flag_SeriesOfAttack_1 = false;
    
  animation.CrossFade("BG_Attack00", 0.1f);
  yield return new WaitForSeconds(attackHitTime_SW2);
  attackLocation_SW2 = transform.TransformPoint(attackPosition_SW2);
   
  enemies = GameObject.FindGameObjectsWithTag ("Enemy");
  for(int i=0; i < enemies.Length; i++)
  {
   if(Vector3.Distance(enemies[i].transform.position, attackLocation_SW2) < attackRadius_SW2)
    enemies[i].SendMessage("ApplyDamage", damage_SW2);
  }
  // Unlike step one, step two has no wait after the hit, so flag 2 is set and the step three
  // window opens 0.3 s after step two starts.
  busy_SW2 = false;
  flag_SeriesOfAttack_2 = true;
  isAttackSW = false;
  falg_lastComb = false;
  
 }
 
 
 public IEnumerator DidAttack_SW3()
 {
 // actual attack
  //play the animation
  isAttackSW = true;
  timerAtk2 = 100;
  flag_SeriesOfAttack_2 = false;
    
  animation.CrossFade("BG_Attack01", 0.1f);
  yield return new WaitForSeconds(attackHitTime_SW3);
  attackLocation_SW3 = transform.TransformPoint(attackPosition_SW3);
   
  enemies = GameObject.FindGameObjectsWithTag ("Enemy");
  for(int i=0; i < enemies.Length; i++)
  {
   if(Vector3.Distance(enemies[i].transform.position, attackLocation_SW3) < attackRadius_SW3)
    {
      enemies[i].SendMessage("ApplyDamage", damage_SW3);

      // Only the side the enemy is on is kept. x becomes -1 or +1 and forward is 1, so the push is
      // always 45 degrees forward-left or forward-right in local space, then converted to world
      // space.
      slamDirection = transform.InverseTransformDirection(enemies[i].transform.position-transform.position);
      slamDirection.y = 0;
      slamDirection.z = 1;
      if(slamDirection.x < 0)
       slamDirection.x=-1;
      else
       slamDirection.x=1;


      enemies[i].gameObject.SendMessage("Slam", transform.TransformDirection(slamDirection));
    }
   
  }
  busy_SW3 = false;
  isAttackSW = false;
  // This blocks step three from repeating. Only a new step one clears it.
  falg_lastComb = true;
  
 }
 
 public void OnDrawGizmosSelected()
 {
  Gizmos.color = Color.red;
  Gizmos.DrawWireSphere(transform.TransformPoint(attackPosition_SW1), attackRadius_SW1);
 }
 

 ////////////////////////////////////////
 
 //function for intaking specific function from other scripts
 public bool IsAttack() {
  return isAttackSW; // return PlayerStatus of isAttack
 }
 
 public float FacePlayer(Vector3 enemyLocation) {
  
  var localPos = transform.InverseTransformPoint(enemyLocation);
  // Returns the signed angle in degrees from the player's forward to the enemy. 0 means straight
  // ahead, positive means to the right, and ±180 means behind.
  float dir = Mathf.Atan2(localPos.x, localPos.z) * Mathf.Rad2Deg;
  return dir;
 
 }
 
 public void Main()
 {
  playerController = GetComponent<ThirdPersonController>();
  controller = GetComponent<CharacterController>();
 }

}
