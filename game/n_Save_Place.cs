/*
 * Holds a save point's place and chapter names, target scene, spawn number and music type.
 */
using UnityEngine;

public class n_Save_Place : MonoBehaviour 
{
	public string[] place_Name;					// 0 场所名 1 章节名
	public string scene_Name;
	public int spawn_No;
	public SceneName_Type SceneMusic;		// 场所对应的音乐BGM SE
	public n_Save_Place()
	{
		place_Name= new string[2];
	}
	
	public virtual void Main()
	{
	}


}
