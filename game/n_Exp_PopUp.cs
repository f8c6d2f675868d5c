/*
 * Shows gained experience and magic experience as a floating label. Start caches the main and NGUI
 * cameras. The first Update instantiates the lifebar prefab under the tagged NGUI panel and writes
 * both values into its UILabel. Later Updates keep the label over this object. labelheight is not
 * changed here, so the label stays at a fixed height.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// 取得経験値ポップアップ
[Serializable]
public class n_Exp_PopUp : MonoBehaviour
{
    public n_Exp_PopUp()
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
	}


	public virtual void Update()
	{
        // Runs once. expValue and mExpValue must be set before the first Update, because the text
        // is not rewritten afterwards.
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
			// For example, expValue 120 and mExpValue 15 give "120 Exp", then a new line of six
			// spaces and "15MExp".
			tLabel.text = expValue.ToString() + " Exp\n      " + mExpValue.ToString() + "MExp";
			
		}
		
		if(tlife)
		{
			// Main-camera viewport coordinates are reused as UI-camera coordinates so the label
			// tracks the object on screen. z is zeroed to keep it on the UI plane.
			var tmp_Vec = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
			tmp_Vec = mUICam.ViewportToWorldPoint(tmp_Vec);
			tmp_Vec.z = 0;

			tlife.transform.position = tmp_Vec;
		}
    }
    
    public Vector3 targetScreenPosition;
    
    public int expValue;
    // マジックエクスペリエンス
    public int mExpValue;
    
    public Transform existedTransform_copy;
    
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
    
    // 浮かび上がる速度
    public float popUp_rate;
}
