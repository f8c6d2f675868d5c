/*
 * Draws a player damage number with immediate-mode GUI. Start schedules destruction after duration
 * seconds and raises glide by 2 every 0.03 seconds. OnGUI projects the position to screen space
 * and draws the label there.
 */
using UnityEngine;
using System.Collections;
using System;


// ---------------------------------------------------------------------------------
// 被ダメージ時のポップアップ(プレイヤー)
[Serializable]
public class n_DamagePopup_old : MonoBehaviour
{
    public n_DamagePopup_old()
    {
        duration = 0.5f;
        glide = 50;
    }
    
    public virtual IEnumerator Start()
	{
		Destroy(gameObject, duration);
		for (int i = 0; i < 100; i++)
		{
			glide += 2;
			yield return new WaitForSeconds(0.03f);
		}
	}

	public virtual void OnGUI ()
	{
		targetScreenPosition = Camera.main.WorldToScreenPoint (transform.position);
		// GUI y starts at the top, so screen y is flipped. Subtracting glide lifts the label: with
		// duration 0.5, glide climbs from 50 to about 82 before destruction.
		targetScreenPosition.y = Screen.height - targetScreenPosition.y - glide;
		targetScreenPosition.x = targetScreenPosition.x - 6;
		
		if (targetScreenPosition.z > 0) GUI.Label(new Rect(targetScreenPosition.x, targetScreenPosition.y, 100, 50), damage.ToString(), fontStyle);
	 	
	}
    
    public Vector3 targetScreenPosition;
    
    public int damage;
    public GUIStyle fontStyle;
    public float duration;
    
    int glide;
}
