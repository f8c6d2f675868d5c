/*
 * Spawns the player prefab at this object's position and rotation unless an object tagged Player
 * already exists, in which case the main camera is told to fade in.
 */
using UnityEngine;

[System.Serializable]
public class SpawnPlayer : MonoBehaviour {

	public GameObject player;
	
	private Transform mainCam;

    
	//在场景中寻找是否拥有Player标记的实体
	//如果没有，则生成新实体
	void Start () {
        GameObject respawn = GameObject.FindWithTag("Player");

		if (respawn)
			Camera.main.SendMessage ("fadeIn");
		else {
			GameObject spawn = (GameObject)Instantiate (player, transform.position, transform.rotation);
		}
	}
}
