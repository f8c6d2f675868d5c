/*
 * Drops this object under its own gravity from an upward start speed of 4, moving it by hand each
 * frame until a raycast along the next step hits collisionMask; it then disables itself and stays
 * put. The transform is drawn 0.55 above the tracked position.
 */
using UnityEngine;
[System.Serializable]
public class n_ItemDroppableMover : MonoBehaviour {
	
	public float gravity = 10;
	//ä¸éå é
	Vector3 velocity = Vector3.zero;
	
	//ç§»åå¾ã®åº§æ¨
	Vector3 position;
	
	//ç¨æãã¬ã¤ã¤ã¼ãã¹ã¯
	public LayerMask collisionMask;
	//**************************************************************
	//åæå
	//**************************************************************
	public void Start () {
		position = this.transform.position;
		//æä¸ä¸ã«ç»å ´ãã(ä¸ä¸-æ¹åã®å ´å4ãå¥ã)
		velocity = new Vector3(0,4,0);
	}
	/// <summary>
	/// With gravity 10 at 0.02 s per frame, velocity.y goes from 4 to 3.8 and the step is 0.076
	/// upward.
	/// </summary>
	public void Update () {
		//æä¸éåº¦ãã
		//deltaæéãå¨ã¦0.2ç§å¦çãæ»ã£ã¦ããã®ã§ãåæ¥ãä¸éåº¦ã«å¥ãã¹ã
		velocity = new Vector3(velocity.x ,velocity.y - gravity * Time.deltaTime ,velocity.z);
		
		//ç§»åéã
		Vector3 moveDistance = velocity * Time.deltaTime;
		
		//ç§»åäºå®è·é¢
		float moveMagnitude = moveDistance.magnitude;
		
		//ãã¬ã¤ã­ã£ãå®æã¾ã§ï¼ç§»åäºå®è·é¢ãã¬ã¤ã­ã£ã¹ãå½ãã£ãï¼
		if(Physics.Raycast(position,moveDistance,moveMagnitude,collisionMask))
		{	
			this.enabled = false;
		}else{
            position = position + moveDistance;
			this.transform.position = new Vector3(position.x,position.y + 0.55f,position.z);
		}
		
	}
}
