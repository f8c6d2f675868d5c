/// <summary>
/// Spawns one enemy prefab at this object's position when the Player-tagged object comes within
/// spawnRange, and removes that enemy once it is farther than deleteRange from the player. Spawning
/// re-arms through distance1_Once_flg only after the player has been outside spawnRange, so each
/// entry into the sphere gives one spawn attempt. When the spawned enemy's Status reports dead,
/// onece_Death_flg latches and the spawner stops acting.
/// </summary>
[System.Serializable]
public class n_Enemy_RespawnPoint : UnityEngine.MonoBehaviour
{
	public float spawnRange = 35f;

	public UnityEngine.GameObject enemy;

	public UnityEngine.Transform target;

	public UnityEngine.GameObject currentEnemy;

	private UnityEngine.Vector3 distance1ToPlayer;

	public bool distance1_Once_flg = true;

	public float deleteRange = 35;

	private UnityEngine.GameObject[] enemies;

	/// <summary>
	/// An enemy spawns only while fewer Enemy-tagged objects than this exist, so at 0 nothing
	/// spawns.
	/// </summary>
	public int quantityEnemyLimit;

	public float test_distance;

	public UnityEngine.GameObject crystal_cash;

	public bool onece_Death_flg;

	public virtual void Start ()
	{
		this.target = UnityEngine.GameObject.FindWithTag("Player").transform;
		this.distance1_Once_flg = true;
	}

	public virtual void Update ()
	{
		var T_True = true;
		if (!(bool)this.target)
		{
			this.target = UnityEngine.GameObject.FindWithTag("Player").transform;
		}
		if (!this.onece_Death_flg)
		{
			this.distance1ToPlayer = this.transform.position - this.target.position;
			this.test_distance = this.distance1ToPlayer.magnitude;
			// With spawnRange 35, a player at distance 40 re-arms the flag, and at 30 on the next
			// frame the spawn attempt runs once.
			if (this.distance1ToPlayer.magnitude < this.spawnRange && this.distance1_Once_flg == T_True)
			{
				this.distance1_Once_flg = false;
				this.enemies = UnityEngine.GameObject.FindGameObjectsWithTag("Enemy");
				if (!(bool)this.currentEnemy && this.enemies.Length < this.quantityEnemyLimit)
				{
					this.currentEnemy = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.enemy, this.transform.position, this.transform.rotation);
				}
			}
			if ((bool)this.currentEnemy)
			{
				this.onece_Death_flg = ((Status)this.currentEnemy.GetComponent(typeof(Status))).dead;
			}
			if ((bool)this.currentEnemy)
			{
				if ((this.target.transform.position - this.currentEnemy.transform.position).magnitude > this.deleteRange)
				{
					((n_Enemy_LifeBar_Name)this.currentEnemy.GetComponent(typeof(n_Enemy_LifeBar_Name))).NGUI_Delete();
					// Object.Destroy takes effect after this frame, so the Status component can
					// still be read below.
					UnityEngine.Object.Destroy(this.currentEnemy);
					if ((bool)((Status)this.currentEnemy.GetComponent(typeof(Status))).BulletCrystal)
					{
						((Status)this.currentEnemy.GetComponent(typeof(Status))).DestroyCrystal();
					}
				}
			}
		}
		// At exactly spawnRange the flag stays cleared. After death, this check uses the last
		// distance computed.
		if (this.distance1ToPlayer.magnitude > this.spawnRange)
		{
			this.distance1_Once_flg = true;
		}
		else
		{
			this.distance1_Once_flg = false;
		}
	}

	public virtual void OnDrawGizmosSelected ()
	{
		UnityEngine.Gizmos.color = UnityEngine.Color.magenta;
		UnityEngine.Gizmos.DrawWireSphere(this.transform.position, this.spawnRange);
	}

	public virtual void Main ()
	{
	}

}
