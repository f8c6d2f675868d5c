/*
 * Decides at scene start whether this boss arena gets its boss or its exits, using the
 * doomRiot_flg quest flag on the object tagged Player_Manage. With the flag set, no boss appears,
 * and two exit sets are spawned at marker objects: a green forward one and a blue reverse one,
 * each with a circle, a field-change object, particles and a label. Without the flag, only the
 * boss is spawned. Instantiate_FieldChange_AfterBossBattle spawns the same two sets with the
 * full-change field objects instead, and it needs none of the state Start caches.
 */
using UnityEngine;

public class n_BossField_DoomRiot_Controll : MonoBehaviour {
	public GameObject BossEnemy_Prefab;
	/// <summary>
	/// Only this object's transform is used: the boss spawns at its position and rotation.
	/// </summary>
	public GameObject BossPosition_Prefab;
	
	/// <summary>
	/// The green circle, the forward field-change object and the forward label all share this
	/// marker. The forward particles use particle_Next_Position_Prefab instead.
	/// </summary>
	public GameObject SceneField_NextChage_Position_Prefab;
	public GameObject Teleport_StoneCircle_Next_Green_Prefab;
	/// <summary>
	/// Only Instantiate_FieldChange_AfterBossBattle spawns this; Start's defeated branch uses
	/// SceneField_Change_Prefab.
	/// </summary>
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
	/// Only Start sets this: true when the boss was already beaten and not spawned, false when it
	/// was spawned.
	/// </summary>
	public bool currentBossDefeat_flg;
	
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
	
	// Use this for initialization
	void Start () {
		// Throws if no object carries the Player_Manage tag, since GetComponent is then called on
		// null.
		player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		questManage_Player_cash = player_Manage_cash.GetComponent ("n_QuestManage_Player") as n_QuestManage_Player;
		if (questManage_Player_cash.doomRiot_flg) {
			currentBossDefeat_flg = true;
			
			Instantiate (Teleport_StoneCircle_Next_Green_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
			Instantiate (SceneField_Change_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
			Instantiate (particle_Next_Prefab, particle_Next_Position_Prefab.transform.position, particle_Next_Position_Prefab.transform.rotation);
			Instantiate (labelMark_Next_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
			
			Instantiate (Teleport_StoneCircle_Reverse_Blue_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
			Instantiate (SceneField_ReverseChange_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
			Instantiate (particle_Reverse_Prefab, particle_Reverse_Position_Prefab.transform.position, particle_Reverse_Position_Prefab.transform.rotation);
			Instantiate (labelMark_Reverse_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
		} else {	
			currentBossDefeat_flg = false;
			// No exits are spawned here; in this class, only the after-battle method can add them.
			Instantiate (BossEnemy_Prefab, BossPosition_Prefab.transform.position, BossPosition_Prefab.transform.rotation);
		}
	}
	
	/// <summary>
	/// Nothing in this class calls this method, and it neither reads nor sets
	/// currentBossDefeat_flg, so every call spawns another copy of all eight objects.
	/// </summary>
	public void Instantiate_FieldChange_AfterBossBattle () {
		Instantiate (Teleport_StoneCircle_Next_Green_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
		Instantiate (SceneField_FullChage_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
		Instantiate (particle_Next_Prefab, particle_Next_Position_Prefab.transform.position, particle_Next_Position_Prefab.transform.rotation);
		Instantiate (labelMark_Next_Prefab, SceneField_NextChage_Position_Prefab.transform.position, SceneField_NextChage_Position_Prefab.transform.rotation);
		
		Instantiate (Teleport_StoneCircle_Reverse_Blue_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
		Instantiate (SceneField_ReverseFullChange_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
		Instantiate (particle_Reverse_Prefab, particle_Reverse_Position_Prefab.transform.position, particle_Reverse_Position_Prefab.transform.rotation);
		Instantiate (labelMark_Reverse_Prefab, SceneField_ReverseChange_Position_Prefab.transform.position, SceneField_ReverseChange_Position_Prefab.transform.rotation);
	}
}
