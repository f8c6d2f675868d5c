/*
 * Fires a prefab in volleys from three points beside the object. Awake fixes a left and a right
 * spawn point from the starting transform. Start waits 0.02 s, then reads attack values from
 * BulletStatus. Each loop pass then spawns one prefab at the current position and one at each side
 * point, passes them the cached values with the tag "Enemy", and waits 0.2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_F3_TypeShot_Controll : MonoBehaviour
{
	public GameObject HolyBall_Prefab;
	public int quantityHolyBall = 10;
	
	public BulletStatus bulletStatus_cash;
	private int str_cash, matk_cash;
	
	public Vector3 relativeDirection = Vector3.forward;
	public float distance_L = 1, distance_R = 1;
	public Vector3 absoluteDirection;
	public Transform tempTransform;
	
	public Vector3 N_absoluteDirection;
	public Vector3 N_vector = Vector3.up;
	
	public Vector3 L_Pos, R_Pos;
 
    
	
	public virtual void Awake () 
	{

			absoluteDirection = transform.rotation * relativeDirection;
		
			N_absoluteDirection = Vector3.Cross(N_vector, absoluteDirection);
        	N_absoluteDirection = N_absoluteDirection.normalized;
        	
			// With no rotation and the default vectors, the cross product is (1,0,0), so L_Pos is
			// distance_L along +X and R_Pos is distance_R along -X. Only Awake sets them here, so
			// later volleys reuse these points while the center shot follows the object.
			L_Pos = transform.position + N_absoluteDirection * distance_L;
			R_Pos = transform.position - N_absoluteDirection * distance_R;
	}
	

	// Use this for initialization
	public virtual IEnumerator Start()
	{
		bulletStatus_cash = (BulletStatus)GetComponent(typeof(BulletStatus));
		yield return new WaitForSeconds(0.02f);
			str_cash = bulletStatus_cash.atk_copy;
			matk_cash = bulletStatus_cash.matk_copy;
		
		GameObject[] bulletShootout= new GameObject[quantityHolyBall];
		GameObject[] bulletShootout_2 = new GameObject[quantityHolyBall];
		GameObject[] bulletShootout_3 = new GameObject[quantityHolyBall];
		int i=0;
		
	    for(i=0;i<quantityHolyBall;i++){
			bulletShootout[i] = (GameObject)Instantiate(HolyBall_Prefab, transform.position, transform.rotation);
            ((BulletStatus)bulletShootout[i].GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash,"Enemy");

			
			bulletShootout_2[i] = (GameObject)Instantiate(HolyBall_Prefab, L_Pos, transform.rotation);
			((BulletStatus)bulletShootout_2[i].GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash,"Enemy");
			
			
			bulletShootout_3[i] = (GameObject)Instantiate(HolyBall_Prefab, R_Pos, transform.rotation);
			((BulletStatus)bulletShootout_3[i].GetComponent(typeof(BulletStatus))).Setting(str_cash, matk_cash,"Enemy");
			// With quantityHolyBall at 10, this spawns 30 objects over about 2 s. A count of 0
			// spawns nothing.
			yield return new WaitForSeconds(0.2f);}
	
	}
	
	public virtual void Main()
	{
	}
}
