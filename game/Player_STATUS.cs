/*
 * Tracks a player's health and mana, applies damage and healing, and runs death and respawn.
 * AutoHeal_MP runs every frame and refills mana only after it hits zero. When ApplyDamage drives
 * health to zero it starts Die, which plays the death animation, hides the meshes, moves the
 * character near the origin, shows it and restores full health.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Status : MonoBehaviour
{
	public float hpBace = 2000;
	public float hpMaxBace = 2000;

	public float mpBace = 100;
	public float mpMaxBace = 100;


	public float hpCurrent;
	public float hpMaxCurrent;
	public float mpMaxCurrent;
	public int lvCount;


	/// <summary>
	/// True while mana is refilling; it is set when mana runs out and cleared once mana reaches
	/// 100.
	/// </summary>
	public bool mpAutoHeal_Flag;

	public ThirdPersonController playerContoroller;
	public CharacterController controller;
	
	
	
	
	/// <summary>
	/// Fetches the sibling controllers that Die and the hide and show methods rely on.
	/// </summary>
	void Main ()
	{
		playerContoroller = (ThirdPersonController)GetComponent(typeof(ThirdPersonController));
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}
	
	void Start () 
	{
		// Overrides both the field initializers and any values set in the Inspector.
		hpBace =320;
		hpMaxBace = 320;
        mpBace = 100;
        mpMaxBace = 100;
		mpAutoHeal_Flag = false;
		
	}
	
	void Update ()
	{
		AutoHeal_MP();
	}
	
	void AutoHeal_MP ()
	{
		// Regeneration starts only when mana is fully spent; partly used mana is not refilled
		// here.
		if(mpBace <= 0)
		{
			mpAutoHeal_Flag = true;
		}
		
		if(mpAutoHeal_Flag == true)
		{
			// Adds 10 per second, so going from 0 to 100 takes about 10 seconds; the final frame
			// can end just above 100, e.g. 99.9 plus 0.2 gives 100.1.
			mpBace += 10*Time.deltaTime;
			
			if(mpBace >= 100)
				mpAutoHeal_Flag = false;
		}
	}
		
	

	public void ApplyDamage (float damage) 
	{
		animation.CrossFade ("BG_Damage", 0.2f);
		hpBace -= damage;
		
		// 由于伤害值不小于当前生命值，角色死亡。
		if (hpBace <= 0) 
		{
			hpBace = 0;
			StartCoroutine (Die());
		}
	}
	
	public void HealHp (float addHp) 
	{
		// For example, 300 HP plus 50 with a maximum of 320 gives 350, which is then clamped to
		// 320.
		hpBace += addHp;
		// 确定添加的生命值未超过角色生命值的最大值。
		if (hpBace >= hpMaxBace)
			hpBace = hpMaxBace;
	}
	
	public void HealMp (float addMp)
	{
		mpBace += addMp;
		// 确定添加的魔法值未超过角色魔法值的最大值。
		if (mpBace >= mpMaxBace)
			mpBace = mpMaxBace;
	}
	
	IEnumerator Die ()
	{
		playerContoroller.isControllable = false;
		Player_Animation animationState = (Player_Animation)GetComponent(typeof(Player_Animation));
		animationState.PlayerDie();
		
		// Waits for the death clip length minus 0.2 seconds before hiding the body.
		yield return new WaitForSeconds (animation["BG_Death"].length - 0.2f);
		
		HidePlayerCharacter ();
		
		yield return new WaitForSeconds (1);
		// Sets the position to (0, 0.1, 0) and then raises it by 0.5, so the character reappears
		// at (0, 0.6, 0).
		controller.transform.position = new Vector3 (0, 0.1f, 0);
		float newY = controller.transform.position.y + 0.5f;
		Vector3 newLocation = controller.transform.position;
		newLocation.y = newY;
		controller.transform.position = newLocation;
		
		ShowPlayerCharacter ();
		hpBace = hpMaxBace;
	}
	
	/// <summary>
	/// Meshes are found by object name across the whole scene, so these names must match the
	/// character model's objects.
	/// </summary>
	public void HidePlayerCharacter ()
	{
		(GameObject.Find ("Gilr_Boots_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("Girl_Body_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("Girl_Glove_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("Girl_Trousers_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("headusOBJexport").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("Object002").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		(GameObject.Find ("Object003").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = false;
		playerContoroller.isControllable = false;
	}
	
	public void ShowPlayerCharacter ()
	{
		(GameObject.Find ("Gilr_Boots_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("Girl_Body_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("Girl_Glove_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("Girl_Trousers_T01").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("headusOBJexport").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("Object002").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		(GameObject.Find ("Object003").GetComponent (typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer).enabled = true;
		playerContoroller.isControllable = true;
	}
	
}
