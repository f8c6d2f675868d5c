/*
 * When a collider tagged Player enters this trigger, it copies the next spawn number onto the
 * player's n_Scene_Field_Manage, sends fadeOut to the main camera, waits one second and then loads
 * next_SceneField_Name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class n_Scene_Field_Change : MonoBehaviour
{
	public string next_SceneField_Name = string.Empty;
	public int SceneField_PlayerSpawn_No_Next = 0;
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  ){
		if(other.tag == "Player"){
			((n_Scene_Field_Manage)other.GetComponent(typeof(n_Scene_Field_Manage))).SceneField_PlayerSpawn_No = SceneField_PlayerSpawn_No_Next;
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(1.0f);
			SceneChange();
		}
	}
	
	public virtual void  SceneChange (){
		Application.LoadLevel(next_SceneField_Name);
	}
	
	public virtual void Main (){}
}
