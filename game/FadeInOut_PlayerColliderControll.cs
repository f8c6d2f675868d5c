/*
 * Tells the main camera to fade out when this trigger touches an object tagged A_TelepoterScene.
 */
using UnityEngine;

[System.Serializable]
public class FadeInOut_PlayerColliderControll : MonoBehaviour
{
	
	
	public virtual  void OnTriggerEnter(Collider other)
	{
		if(other.tag == "A_TelepoterScene")
		{
		Camera.main.SendMessage ("fadeOut");
		
		}
	}
}
