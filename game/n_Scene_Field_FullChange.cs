/*
 * Works like the plain field-change trigger, with one difference in where it sends the player. It
 * also stores next_SceneField_Name as charSeparate_SceneName on the object tagged Player_Manage.
 * After the one-second fade it loads bgmReady_SceneName rather than the destination itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Scene_Field_FullChange : MonoBehaviour
{
	public string next_SceneField_Name = string.Empty;
	public string bgmReady_SceneName = string.Empty;
	public int SceneField_PlayerSpawn_No_Next = 0;
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  ){
		if(other.tag == "Player"){
			((n_Scene_Field_Manage)other.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = SceneField_PlayerSpawn_No_Next;
			((n_CharChange_PlayerManage)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_CharChange_PlayerManage))).charSeparate_SceneName = next_SceneField_Name;
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(1.0f);
			SceneChange();
		}
	}

	public virtual void  SceneChange (){
		Application.LoadLevel(bgmReady_SceneName);
	}
	
	public virtual void Main (){}
}
