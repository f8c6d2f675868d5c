/*
 * Shows a floating damage number for an NPC or enemy. Start must run first, because it caches the
 * main camera, the NGUI camera and the player status component. On the first Update that passes
 * the battle guard, the lifebar prefab is instantiated under the tagged NGUI panel and the damage
 * is written into its UILabel. After that, each frame raises the label and maps this object's
 * position onto the UI camera. While FB_Battle_After_flg is set, Update does nothing.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// 被ダメージ時のポップアップ(味方NPC・エネミー)
[Serializable]
public class n_DamagePopup : MonoBehaviour
{
    public n_DamagePopup()
    {
        duration = 0.5f;
        glide = 50;
        offset = Vector3.up;
        ename = "9999";
        labelheight = 0.6f;
    }
    
    public virtual void Start()
	{
		mCam = Camera.main;
		mUICam = (GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(UnityEngine.Camera)) as UnityEngine.Camera);
        
        player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        player_Status_Manage_cash = (player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage)) as n_Player_Status_Manage);
    }


	public virtual void Update()
	{
        // This guard comes before creation, so while the flag is set no label is made and an
        // existing label stops following.
        if(player_Status_Manage_cash.FB_Battle_After_flg) return;
		
        // popUpGenerate_flg limits setup to one run. damage must be assigned before this point,
        // because the text is written only here.
        if(!popUpGenerate_flg)
		{
			popUpGenerate_flg = true;
			panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
			thisTransform = gameObject.transform;
			
			tlife = (Instantiate(lifebar) as GameObject);
			tlife.transform.parent = panel.transform;
			
			int tmp_StrechX = 1;
			Vector3 tmp_Scale = tlife.transform.localScale;
			tmp_Scale.x = tmp_StrechX;
			tlife.transform.localScale = tmp_Scale;
			
			int tmp_StrechY = 1;
			tmp_Scale = tlife.transform.localScale;
			tmp_Scale.y = tmp_StrechY;
			tlife.transform.localScale = tmp_Scale;
			
			int tmp_StrechZ = 1;
			tmp_Scale = tlife.transform.localScale;
			tmp_Scale.z = tmp_StrechZ;
			tlife.transform.localScale = tmp_Scale;
			
			UILabel tLabel = (tlife.GetComponent("UILabel") as UILabel);
			tLabel.text = damage.ToString();
			
		}
		
		if(tlife)
		{
			
			// Grows once per frame, with no deltaTime. For example, 0.6 plus 0.02 per frame
			// reaches 1.6 after 50 frames, so the label sits 1.6 units above the object.
			labelheight += popUp_rate;
			
			// World point goes to a main-camera viewport point, then to a UI-camera world point. z
			// is flattened to 0 so the label lies on the UI plane.
			var tmp_Vec = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
			tmp_Vec = mUICam.ViewportToWorldPoint(tmp_Vec);
			tmp_Vec.z = 0;

			tlife.transform.position = tmp_Vec;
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
    
    public GameObject lifebar;
    
    public Vector3 offset;
    
    public GameObject panel;
    
    GameObject tlife;
    
    public string ename;
    
    public float labelheight;
    
    public float th_distance;
    
    public bool shopMenuMain_copy_flg;
    public bool guildMenuMain_copy_flg;
    public bool equipShopMenuMain_copy_flg;
    
    public bool popUpGenerate_flg;
    
    
    public float popUp_rate;

    public GameObject player_Manage_cash;
    public n_Player_Status_Manage player_Status_Manage_cash;
}
