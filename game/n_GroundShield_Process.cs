/*
 * Keeps a shield hovering shield_HeightPos along upVector3 above the player every frame, and
 * removes it after two hits.
 */
using UnityEngine;

[System.Serializable]
public class n_GroundShield_Process : MonoBehaviour {
	public int countDuration;
	public GameObject player_cash;
	public float shield_HeightPos = 1.5f;
	public Vector3 upVector3 = Vector3.up;

	void Start()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		//回数の初期化
		countDuration = 0;
	}	

	void Update()
	{
		player_cash = GameObject.FindGameObjectWithTag("Player");
		transform.position = player_cash.transform.position + shield_HeightPos * upVector3;
	}

	void OnTriggerEnter(Collider other)
	{
		// Only colliders tagged Enemy_Magic count. The first hit sets countDuration to 1, and the
		// second raises it to 2 and destroys the shield.
		if (other.gameObject.tag == "Enemy_Magic")
		{
			countDuration += 1;

			//2回当たったら消失
			if (countDuration >= 2)
			{
				Destroy(gameObject);
			}
		}
	}

	public void DestroyGameObject()
	{
		Destroy(gameObject);
	}

}
