/*
 * Moves a projectile along a forward-and-sideways vector and spawns one magic prefab just below
 * it. Start reads attack values from the attached BulletStatus after 0.02 s, schedules its own
 * destruction after duration, and builds the travel vector. After another 0.2 s it spawns the
 * prefab and passes it the cached values. Update moves the object along that vector every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_D2_TypeShot_Generate_Side : MonoBehaviour
{
	public float Speed = 20;
	public Vector3 relativeDirection = Vector3.forward;
	public float duration = 1.0f; 
	public string shooterTag = "Player";
	public GameObject hitEffect;
	
	public float distance = 1;
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	
	public Vector3 N_absoluteDirection; 
	public Vector3 N_vector = Vector3.up;
	public Vector3 skew_Vector;
	
	public GameObject magicPrefab;
	public GameObject[] bulletShootout= new GameObject[3];
	
	public BulletStatus bulletStatus_cash;
	private int str_cash, matk_cash;
	
	public float heightGenerate = 0.13f;
	public Vector3 downVector = Vector3.down;	
	
    public virtual IEnumerator Start () 
	{
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		yield return new WaitForSeconds(0.02f);
			str_cash = bulletStatus_cash.atk_copy;
			matk_cash = bulletStatus_cash.matk_copy;
		
		Destroy();
	
		absoluteDirection = transform.rotation * relativeDirection;
		
		N_absoluteDirection = Vector3.Cross(N_vector, absoluteDirection);
        N_absoluteDirection = N_absoluteDirection.normalized;
		// The sum is not normalized: with forward travel and distance 1 its length is √2, so the
		// speed is about 20 × 1.414 ≈ 28.3 units per second.
		skew_Vector = absoluteDirection + N_absoluteDirection * distance;
      		
		yield return new WaitForSeconds(0.2f);
		
			bulletShootout[0] = (GameObject)Instantiate(magicPrefab, transform.position + heightGenerate * downVector, transform.rotation);
			((BulletStatus)bulletShootout[0].GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash,"Enemy");
		
	}
	
	public virtual void Update () 
	{
		// skew_Vector stays zero until Start sets it, so the object does not move for the first
		// 0.02 s.
		transform.position = transform.position + skew_Vector * Speed * Time.deltaTime;
	}
	
	public virtual void Destroy()
    {
        Destroy(gameObject, duration);
    }

    public virtual void Main()
	{
	}
}
