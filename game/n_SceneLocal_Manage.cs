/*
 * Holds a scene name string on a component; its Main method does nothing.
 */
using UnityEngine;

[System.Serializable]
public class n_SceneLocal_Manage : MonoBehaviour
{
	public string sceneName;
	
	public virtual void Main (){}
}
