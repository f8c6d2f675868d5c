/*
 * Decides at scene start whether the boss field still holds its boss or is already cleared. Start
 * reads the main-boss defeat count from the n_QuestManage_Player on the object tagged
 * Player_Manage and compares it with th_MainBoss_Cnt. Below the threshold, only the boss is
 * spawned. At or above it, the green forward and blue reverse teleport circles are spawned
 * instead, each with its field, particle and label effects.
 * Instantiate_FieldChange_AfterBossBattle spawns the same two sets with the full-change field
 * prefabs, for a caller to run once the fight is won. Each position object is used only for its
 * transform's position and rotation.
 */
using UnityEngine;

public class n_BossField_Controll : MonoBehaviour 
{

	public GameObject BossEnemy_Prefab;
	public GameObject BossPosition_Prefab;
	public GameObject SceneField_NextChage_Position_Prefab;
	public GameObject Teleport_StoneCircle_Next_Green_Prefab;
	public GameObject SceneField_FullChage_Prefab;
	public GameObject SceneField_Change_Prefab;
	public GameObject particle_Next_Prefab;
	public GameObject particle_Next_Position_Prefab;
	public GameObject labelMark_Next_Prefab;
	
	public GameObject SceneField_ReverseChange_Position_Prefab;
	public GameObject Teleport_StoneCircle_Reverse_Blue_Prefab;
	public GameObject SceneField_ReverseFullChange_Prefab;
	public GameObject SceneField_ReverseChange_Prefab;
	public GameObject particle_Reverse_Prefab;
	public GameObject particle_Reverse_Position_Prefab;
	public GameObject labelMark_Reverse_Prefab;
	
	/// <summary>
	/// Only Start sets this: true when the threshold was already reached on entry, false when the
	/// boss was spawned; Instantiate_FieldChange_AfterBossBattle leaves it unchanged.
	/// </summary>
	public bool currentBossDefeat_flg = false;
	/// <summary>
	/// Defeat count needed to skip the boss; with 3, for example, a count of 3 or more opens the
	/// field and a count of 2 spawns the boss.
	/// </summary>
	public int th_MainBoss_Cnt;
	
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;

	public void Start()
	{
		// Needs an object tagged Player_Manage that carries an n_QuestManage_Player component;
		// otherwise a null reference is thrown here before anything is spawned.
		player_Manage_cash = GameObject.FindGameObjectWithTag( "Player_Manage" );
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent( typeof(n_QuestManage_Player) );
		
		if( questManage_Player_cash.mainBoss_DefeatCont >= th_MainBoss_Cnt )
		{
			
			currentBossDefeat_flg = true;
			
			Instantiate( Teleport_StoneCircle_Next_Green_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		

			// Uses the plain change prefab at this spot, whereas the post-battle method uses
			// SceneField_FullChage_Prefab.
			Instantiate( SceneField_Change_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		
						
			Instantiate( particle_Next_Prefab, 
				particle_Next_Position_Prefab.transform.position, 
				particle_Next_Position_Prefab.transform.rotation );		
			
			// The label takes the field change position, not the particle's own position object.
			Instantiate( labelMark_Next_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		
						
			Instantiate( Teleport_StoneCircle_Reverse_Blue_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );		
			
			Instantiate( SceneField_ReverseChange_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );			
						
			Instantiate( particle_Reverse_Prefab, 
				particle_Reverse_Position_Prefab.transform.position, 
				particle_Reverse_Position_Prefab.transform.rotation );		
			
			Instantiate( labelMark_Reverse_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );				

			
		}

		else
		{
			currentBossDefeat_flg = false;
			
			Instantiate( BossEnemy_Prefab, 
				BossPosition_Prefab.transform.position, 
				BossPosition_Prefab.transform.rotation );		
		}
	}
	
	/// <summary>
	/// Spawns the same eight objects as the cleared branch of Start, in the same order, with the
	/// two full-change field prefabs swapped in. Nothing records that it ran, so each further call
	/// spawns another full set.
	/// </summary>
	public virtual void Instantiate_FieldChange_AfterBossBattle()
	{
				
			Instantiate( Teleport_StoneCircle_Next_Green_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		
			
			Instantiate( SceneField_FullChage_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		
				
			Instantiate( particle_Next_Prefab, 
				particle_Next_Position_Prefab.transform.position, 
				particle_Next_Position_Prefab.transform.rotation );		
			
			Instantiate( labelMark_Next_Prefab, 
				SceneField_NextChage_Position_Prefab.transform.position, 
				SceneField_NextChage_Position_Prefab.transform.rotation );		
						
			Instantiate( Teleport_StoneCircle_Reverse_Blue_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );		
			
			Instantiate( SceneField_ReverseFullChange_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );		
						
			Instantiate( particle_Reverse_Prefab, 
				particle_Reverse_Position_Prefab.transform.position, 
				particle_Reverse_Position_Prefab.transform.rotation );		
			
			Instantiate( labelMark_Reverse_Prefab, 
				SceneField_ReverseChange_Position_Prefab.transform.position, 
				SceneField_ReverseChange_Position_Prefab.transform.rotation );		
	
	}

	public virtual void Main()
	{
	}

}
