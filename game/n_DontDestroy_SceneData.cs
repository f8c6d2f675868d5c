/*
 * Marks its GameObject in Awake so that it survives scene loads and stays alive across scenes.
 */
using UnityEngine;

// SupportAction_PlayerÇ∆ìØÇ∂ÇÊÇ§Ç»ÉVÅ[ÉÉÅ[ãÀÇ…ê∂ÇÀÇÁÇÍÇÈÉIÉuÉWÉFÉNÉgÇÕñ{ÇÃÇÊÇ§Ç…îpäQÇµÇ»Ç¢Ç©ÅADONTDESTROY
[System.Serializable]
public class n_DontDestroy_SceneData : MonoBehaviour {
	
	public n_DontDestroy_SceneData () {
	}
	
	public virtual void Awake () {
		// Unity applies DontDestroyOnLoad only to root GameObjects.
		Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Main () {}
	
}
