/*
 * Sends the player to the next field when they enter this trigger, fading the screen out for one
 * second first. If enough main bosses are beaten, the named field loads directly. Otherwise, the
 * name is handed to the character-change manager and a BGM-ready scene loads instead.
 */
using UnityEngine;
using System.Collections;

public class n_Scene_NextBossField_Change : MonoBehaviour {
	public string next_SceneField_Name = "";
	public int SceneField_PlayerSpawn_No_Next;
	
	public string bgmReady_SceneName = "";
	
	/// <summary>
	/// This is a threshold on mainBoss_DefeatCont. With a value of 3, a count of 3 or more loads
	/// next_SceneField_Name, while a count of 2 loads bgmReady_SceneName.
	/// </summary>
	public int th_MainBoss_Cnt;
	
	public GameObject player_Manage_cash;
	public n_QuestManage_Player questManage_Player_cash;
	
	// Use this for initialization
	void Start () {
		player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		questManage_Player_cash = player_Manage_cash.GetComponent ("n_QuestManage_Player") as n_QuestManage_Player;
	}
	
	public void SceneChange () {
		Application.LoadLevel (next_SceneField_Name);
	}
	
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			if (questManage_Player_cash.mainBoss_DefeatCont >= th_MainBoss_Cnt) {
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
