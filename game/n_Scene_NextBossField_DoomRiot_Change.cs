/*
 * A trigger that moves the player to the next field, gated by doomRiot_flg. Either way, it sets
 * the player's spawn number, fades out and waits one second. With the flag set, it loads
 * next_SceneField_Name; without it, it stores that name as charSeparate_SceneName and loads
 * bgmReady_SceneName.
 */
using UnityEngine;
using System.Collections;

public class n_Scene_NextBossField_DoomRiot_Change : MonoBehaviour {
	public string next_SceneField_Name = "";
	public int SceneField_PlayerSpawn_No_Next;
	
	public string bgmReady_SceneName = "";
	
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
	
	// Use this for initialization
	void Start () {
		// The quest flag is read through this cache on every player entry, so Start must already
		// have found the Player_Manage object.
		player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		questManage_Player_cash = player_Manage_cash.GetComponent ("n_QuestManage_Player") as n_QuestManage_Player;
	}
	
	public void SceneChange () {
		Application.LoadLevel (next_SceneField_Name);
	}
	
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			if (questManage_Player_cash.doomRiot_flg) {
				(other.GetComponent("n_Scene_Field_Manage") as n_Scene_Field_Manage).SceneField_PlayerSpawn_No = SceneField_PlayerSpawn_No_Next;
				Camera.main.SendMessage ("fadeOut");
				yield return new WaitForSeconds(1.0f);
				SceneChange ();
			} else {
				(other.GetComponent("n_Scene_Field_Manage") as n_Scene_Field_Manage).SceneField_PlayerSpawn_No = SceneField_PlayerSpawn_No_Next;
				(GameObject.FindGameObjectWithTag ("Player_Manage").GetComponent ("n_CharChange_PlayerManage") as n_CharChange_PlayerManage).charSeparate_SceneName = next_SceneField_Name;
				Camera.main.SendMessage ("fadeOut");
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel (bgmReady_SceneName);
			}
		}
	}
}
