using UnityEngine;

/// <summary>
/// AI of a normal enemy. It turns to the player within searchRange and, every attackInterval
/// while the player is within attackRange, fires bulletPrefab (BulletStatus) at the player with
/// its Status atk and matk. Flinch knocks it back along the hit's direction for knockTime, as
/// AIset_Boss1.Flinch does for a boss, and cancels the shot it was about to fire. Status.Death
/// sets dead_flg_copy, which stops it.
/// </summary>
[System.Serializable]
public class AIset : MonoBehaviour
{
	public bool dead_flg_copy;

	public GameObject bulletPrefab;
	public float searchRange = 12f;
	public float attackRange = 8f;
	public float attackInterval = 2f;
	public float shotHeight = 1f;
	public float knockTime = 0.1f;
	public float knockSpeed = 6f;

	public Status status_cash;
	private Vector3 knock;
	private float knock_time;
	private float attack_time;

	public virtual void Start()
	{
		status_cash = (Status)GetComponent(typeof(Status));
		attack_time = attackInterval;
	}

	public virtual void Update()
	{
		if(dead_flg_copy) return;
		if(knock_time > 0){
			knock_time -= Time.deltaTime;
			transform.position += knock * knockSpeed * Time.deltaTime;
			return;
		}
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if(!player) return;
		Vector3 toPlayer = player.transform.position - transform.position;
		toPlayer.y = 0;
		if(toPlayer.magnitude > searchRange) return;
		if(toPlayer != Vector3.zero) transform.rotation = Quaternion.LookRotation(toPlayer);
		attack_time -= Time.deltaTime;
		if(attack_time > 0 || toPlayer.magnitude > attackRange || !bulletPrefab) return;
		attack_time = attackInterval;
		GameObject bullet = (GameObject)Instantiate(bulletPrefab, transform.position + Vector3.up * shotHeight, transform.rotation);
		((BulletStatus)bullet.GetComponent(typeof(BulletStatus))).Setting(status_cash.atk, status_cash.matk, "Enemy");
	}

	public virtual void Flinch(Vector3 direction)
	{
		direction.y = 0;
		knock = direction.normalized;
		knock_time = knockTime;
		attack_time = attackInterval;
	}

	public virtual void Slam(Vector3 direction) { Flinch(direction); }
}
