/*
 * An inspector-filled list of scene entries, each naming a scene by SceneName_Type.
 */
using UnityEngine;

[System.Serializable]
public class SCENE_MUSIC
{
    public SceneName_Type sceneName;
}

public class n_SceneMusic_DataBase : MonoBehaviour {
	public SCENE_MUSIC[] sceneMusicData = new SCENE_MUSIC[10];
}
