/*
 * Moves a projectile that first homes on the object tagged Player and then flies straight. Start
 * takes the hit effect from BulletStatus when one is set, computes the launch direction from the
 * rotation, takes a first step and schedules destruction after duration seconds. Update steers
 * toward a point heightTarget above the player until traceTime seconds have passed since Start,
 * then keeps moving along its current facing.
 */
using UnityEngine;

[System.Serializable]
public class n_W3_Type_Trace_WaterShield : MonoBehaviour {

	public float Speed = 5f;
	public Vector3 relativeDirection = Vector3.forward;
	public float duration = 4f;
    public virtual void  Start () {
		if(((BulletStatus)GetComponent(typeof(BulletStatus))).hitEffect) {
			hitEffect = ((BulletStatus)GetComponent(typeof(BulletStatus))).hitEffect;
			}
	
		absoluteDirection	= transform.rotation * relativeDirection;
		skew_Vector = absoluteDirection;
		// Scales the up vector once; for example, (0,1,0) times 1.2 gives an aim point 1.2 units
		// above the player.
		tH_vector *= heightTarget;

		transform.position += skew_Vector * Speed * Time.deltaTime;
		timeCount = Time.time;
		Destroy();

		}
	public string shooterTag = "Enemy";
	public GameObject hitEffect;
	public float turnRate = 0.4f;
	public float turnAcceration = 0.2f;
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	public Vector3 N_absoluteDirection;
	public Vector3 N_vector = Vector3.up;
	public Vector3 skew_Vector;
	public float distance = 1f;
	public float timeCount;
	public float heightTarget = 1.2f;
	public Vector3 tH_vector = Vector3.up;
	public float traceTime = 2f;
	public virtual void  Update () {

        // With the defaults, tracing lasts the first 2 seconds and straight flight follows until
        // destruction at 4 seconds.
        if(timeCount + traceTime <= Time.time){
      
	        absoluteDirection	= transform.rotation * relativeDirection;
	        transform.position += absoluteDirection * Speed * Time.deltaTime;
        }
		else{
			Transform player = (Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform));
			Vector3 relative = (player.position + tH_vector) - transform.position;
			Quaternion rotation = Quaternion.LookRotation(relative);
			float tracingAngle_y = rotation.eulerAngles.y;
			float tracingAngle_x = rotation.eulerAngles.x;
			float myAngle_y = transform.eulerAngles.y;
			float myAngle_x = transform.eulerAngles.x;
			// The blend factor is turnRate times frame time, e.g. 0.4 × 0.02 = 0.008 per frame,
			// and turnRate grows each frame, so the turn tightens over time.
			myAngle_y = Mathf.LerpAngle (myAngle_y, tracingAngle_y, turnRate * Time.deltaTime);
			myAngle_x = Mathf.LerpAngle (myAngle_x, tracingAngle_x, turnRate * Time.deltaTime);
			Quaternion TargetTransform  = Quaternion.Euler(myAngle_x, myAngle_y, 0);
			turnRate += turnAcceration * Time.deltaTime;
			transform.rotation = TargetTransform;
			transform.Translate(new Vector3(0,0, Speed*Time.deltaTime));
		}
	}
	/// <summary>
	/// Schedules removal duration seconds ahead, whereas Destroy_immediate passes no delay.
	/// </summary>
	public virtual void  Destroy () {
	UnityEngine.Object.Destroy(gameObject, duration);
	}
 	public virtual void  Destroy_immediate() {
	Destroy(gameObject);
	}

	public virtual void Main() {}
}
