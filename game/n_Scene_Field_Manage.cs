/*
 * Player-side spawn number and white-fade flag, set by scene-change triggers and read by
 * n_Scene_Field_PlayerPos.
 */
using UnityEngine;

[System.Serializable]
public class n_Scene_Field_Manage : MonoBehaviour
{
	public int SceneField_PlayerSpawn_No = 0;
	public bool whiteFade_flg = false;	// キャラがシーン切り替わりで登場する時に使う白フェード

	public virtual void Main (){}
}
