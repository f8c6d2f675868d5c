/*
 * Floats a prefab above the object tagged Player, working the same way as the level-up popup.
 * Start caches the main and NGUI cameras. The first Update creates LevelUp_Prefab under the tagged
 * NGUI panel. Every later frame lifts it and re-projects it onto the UI camera. The label's text
 * is left as the prefab defines it.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// レベルアップ時のポップアップ
[Serializable]
public class n_MysticLvUp_popUp : MonoBehaviour
{
    public n_MysticLvUp_popUp()
    {
        duration = 1.5f;
        glide = 50;
        offset = Vector3.up;
        ename = "9999";
        labelheight = 0.6f;
    }
    
    public virtual void Start()
	{
		mCam = Camera.main;
		mUICam = (GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(UnityEngine.Camera)) as UnityEngine.Camera);
	}


	public virtual void Update()
	{
        if(!popUpGenerate_flg)
		{
			popUpGenerate_flg = true;
			panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
            // The anchor is found once. If the Player-tagged object is replaced later, this keeps
            // the old transform.
            thisTransform = GameObject.FindGameObjectWithTag("Player").transform;
			
			tLevelUp = (Instantiate(LevelUp_Prefab) as GameObject);
			tLevelUp.transform.parent = panel.transform;
			
			int tmp_StrechX = 1;
			Vector3 tmp_Scale = tLevelUp.transform.localScale;
			tmp_Scale.x = tmp_StrechX;
			tLevelUp.transform.localScale = tmp_Scale;
			
			int tmp_StrechY = 1;
			tmp_Scale = tLevelUp.transform.localScale;
			tmp_Scale.y = tmp_StrechY;
			tLevelUp.transform.localScale = tmp_Scale;
			
			int tmp_StrechZ = 1;
			tmp_Scale = tLevelUp.transform.localScale;
			tmp_Scale.z = tmp_StrechZ;
			tLevelUp.transform.localScale = tmp_Scale;
			
			UILabel tLabel = (tLevelUp.GetComponent("UILabel")as UILabel);
			
		}
		
		if(tLevelUp)
		{
			
            // Per-frame step with no deltaTime. For example, with popUp_rate 0.01 the height goes
            // from 0.6 to 1.6 after 100 frames.
            labelheight += popUp_rate;
			
			// z is forced to 0 after the UI-camera conversion so the instance lies on the panel
			// plane.
			var tmp_Vec = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
			tmp_Vec = mUICam.ViewportToWorldPoint(tmp_Vec);
			tmp_Vec.z = 0;

			tLevelUp.transform.position = tmp_Vec;
		}
    }
    
    public Vector3 targetScreenPosition;
    
    public int damage;
    public GUIStyle fontStyle;
    public float duration;
    
    int glide;
    
    public Camera mCam;
    public Camera mUICam;
    
    Transform thisTransform;
    Transform camTransform;
    
    public GameObject LevelUp_Prefab;
    
    public Vector3 offset;
    
    public GameObject panel;
    
    GameObject tLevelUp;
    
    public string ename;
    
    public float labelheight;
    
    public float th_distance;
    
    public bool shopMenuMain_copy_flg;
    public bool guildMenuMain_copy_flg;
    public bool equipShopMenuMain_copy_flg;
    
    public bool popUpGenerate_flg;
    
    
    public float popUp_rate;
}
