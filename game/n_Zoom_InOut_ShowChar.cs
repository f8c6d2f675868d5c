/*
 * Zooms the Camera cached in Start by changing orthographicSize at zoomSpeed per second while a
 * flag is set. zoom_In_flg is checked first and shrinks the size; zoom_Out_flg grows it.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
[Serializable]
public class n_Zoom_InOut_ShowChar : MonoBehaviour
{
    public n_Zoom_InOut_ShowChar()
    {
        zoomSpeed = 1.0f;
        zoomSign = 1;
    }
    
    public virtual void Start() { charShow_Camera_cash = (GetComponent(typeof(Camera)) as Camera); }
    
	public virtual void Update()
	{
		if(zoom_In_flg)
		{
			// The bound is tested before the step, and the step still runs on the frame that
			// clears the flag. For example, at speed 1 with 0.02-second frames, 0.41 becomes 0.39,
			// then 0.37 as the flag clears.
			if(charShow_Camera_cash.orthographicSize <= 0.4019915f) zoom_In_flg = false;
			
			zoomSign = -1;
            charShow_Camera_cash.orthographicSize += zoomSign * zoomSpeed * Time.deltaTime;
		}
		
		else if(zoom_Out_flg)
		{	
            if(charShow_Camera_cash.orthographicSize >= 1.09575f) zoom_Out_flg = false;
            
            zoomSign = 1;
            charShow_Camera_cash.orthographicSize += zoomSign * zoomSpeed * Time.deltaTime;
		}
    }
    
    public float zoomSpeed;
    public bool zoom_In_flg;
    public bool zoom_Out_flg;
    
    public int zoomSign;
    
    public Camera charShow_Camera_cash;
}
