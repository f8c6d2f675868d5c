/// <summary>
/// Sets up the effect when it starts. It finds the object tagged Player and places up to two
/// optional magic circles at that player's position, raised by mgc_GenerateHeight. It then spawns
/// all three magicPrefab entries at this object's own position and rotation.
/// </summary>
[System.Serializable]
public class n_RagnaShade_Controll : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] magicPrefab = new UnityEngine.GameObject[3];
	
	public UnityEngine.GameObject magicCircle1;
	
	public UnityEngine.GameObject magicCircle2;
	
	public float mgc_GenerateHeight = 0.13f;
	
	public UnityEngine.GameObject player_cash;
	
	public n_AttackTrigger attackTrigger_cash;
	
	public virtual void Start()
	{
		player_cash = UnityEngine.GameObject.FindGameObjectWithTag("Player");
		attackTrigger_cash = ((n_AttackTrigger)player_cash.GetComponent(typeof(n_AttackTrigger)));
		int str_cash = attackTrigger_cash.str;
		int matk_cash = attackTrigger_cash.matk;
		UnityEngine.Vector3 mgcPosition = player_cash.transform.position;
		// Only the height is offset, so with the default 0.13 a player standing at y = 1 gets
		// circles at y = 1.13.
		mgcPosition.y = mgcPosition.y + mgc_GenerateHeight;
		if (((bool)magicCircle1)) UnityEngine.Object.Instantiate(magicCircle1, mgcPosition, transform.rotation);
		if (((bool)magicCircle2)) UnityEngine.Object.Instantiate(magicCircle2, mgcPosition, transform.rotation);
		UnityEngine.Object.Instantiate(magicPrefab[0], transform.position, transform.rotation);
		UnityEngine.Object.Instantiate(magicPrefab[1], transform.position, transform.rotation);
		UnityEngine.Object.Instantiate(magicPrefab[2], transform.position, transform.rotation);
	}
	
	public virtual void Main()
	{
	}
}
