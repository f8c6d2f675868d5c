/// <summary>
/// Moves a spawned object along its rotated relativeDirection every frame and fires a short burst
/// of bullets from it. Start first schedules the object's removal after duration seconds. Then, 0.2
/// s apart, it spawns magicPrefab twice just below the object and gives each bullet the player's
/// str and matk through n_BulletStatus.Setting with the Player tag. With the default duration of 1,
/// both shots (at 0.2 s and 0.4 s) happen before the object is removed.
/// </summary>
[System.Serializable]
public class n_RagnaShade_Generate : UnityEngine.MonoBehaviour
{
	public float Speed = 20;
	
	public UnityEngine.Vector3 relativeDirection = UnityEngine.Vector3.forward;
	
	public float duration = 1;
	
	public string shooterTag = "Player";
	
	public UnityEngine.GameObject magicPrefab;
	
	public UnityEngine.GameObject[] bulletShootout = new UnityEngine.GameObject[3];
	
	public UnityEngine.GameObject player_cash;
	
	public n_AttackTrigger attackTrigger_cash;
	
	public float heightGenerate = 0.13f;
	
	public UnityEngine.Vector3 downVector = UnityEngine.Vector3.down;
	
	public virtual System.Collections.IEnumerator Start()
	{
		player_cash = UnityEngine.GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = ((n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger)));
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;
		Destroy();
		yield return new UnityEngine.WaitForSeconds(0.2f);
		bulletShootout[0] = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(magicPrefab, transform.position + heightGenerate * downVector, transform.rotation));
		((n_BulletStatus)bulletShootout[0].GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
		yield return new UnityEngine.WaitForSeconds(0.2f);
		bulletShootout[1] = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(magicPrefab, transform.position + heightGenerate * downVector, transform.rotation));
		((n_BulletStatus)bulletShootout[1].GetComponent(typeof(n_BulletStatus))).Setting(str_cash, matk_cash, "Player");
	}
	
	public virtual void Update()
	{
		UnityEngine.Vector3 direction = transform.rotation * relativeDirection;
		// deltaTime scales the step by frame time, so Speed is in units per second: at 20 the
		// object travels 20 units along its direction in one second.
		transform.position = transform.position + direction * Speed * UnityEngine.Time.deltaTime;
	}
	
	public virtual void Destroy()
	{
		UnityEngine.Object.Destroy(this.gameObject, duration);
	}
	
	public virtual void Main()
	{
	}
}
