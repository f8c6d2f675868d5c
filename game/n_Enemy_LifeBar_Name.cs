/*
 * Shows an NGUI life bar named for this enemy while the player is within th_distance and the enemy
 * lies ahead of the camera. Update creates the bar once, pins it above the enemy through the UI
 * camera, fills it from Status health, and asks it to delete itself when the enemy is out of
 * range, behind, or at zero health.
 */
using UnityEngine;

[System.Serializable]
public class n_Enemy_LifeBar_Name : MonoBehaviour {
	public Camera mCam;
	public Camera mUICam;
	Transform thisTransform;
	Transform camTransform;
	
	public GameObject lifebar;
	public Vector3 offset = Vector3.up;
	public GameObject panel;
	GameObject tlife;
	
	public float enemylife;
	public float enemylife_max;
	
	public string[] ename= new string[2];
	 
	public float labelheight=0.6f;
	 
	public float th_distance;
	
	public bool display_ON_NGUI_flg;
	
	/// <summary>
	/// Indexes ename, so it must be 0 or 1; a change only shows on the next bar created, because
	/// the label is set at creation.
	/// </summary>
	private int lang_Set_No_copy;
	
	public virtual void Language_Set_No_Change(int lang_Set_No){
		lang_Set_No_copy = lang_Set_No;
	}
	
	
	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}
	
	
	
	public virtual void  Start (){
		mCam = Camera.main;
		mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
		
		Init_Lang_Set();
		
		// Read once, so a later change to maxHealth is not reflected in the fill ratio.
		enemylife_max = ((Status)GetComponent(typeof(Status))).maxHealth;
	}
	public virtual void  Update (){
	//StatusのHPを参照する
		enemylife=((Status)GetComponent(typeof(Status))).health;	

		Vector3 playerPos = GameObject.FindGameObjectWithTag("Player").transform.position;
		float distance = Vector3.Distance(playerPos, this.transform.position);
		
		if(distance < th_distance)
		{
		//カメラとのdot判定で表裏判定
		Vector3 campos = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
		Vector3 cdirection = ((Transform)GameObject.FindGameObjectWithTag("Player" ).GetComponent(typeof(Transform))).position - campos;
		Vector3 edirection = this.transform.position                                                                                   - campos;
		cdirection.y = 0;
		edirection.y = 0;
		// Horizontal dot product of camera-to-player and camera-to-enemy: a camera at the origin,
		// player at (0,0,5) and enemy at (3,0,-2) give -10, so the bar is removed.
		float v = Vector3.Dot(cdirection,edirection);
		if(v>0){
			// The flag keeps a single bar alive while the enemy stays in view; it is cleared when
			// the bar is removed for range or facing.
			if(display_ON_NGUI_flg == false){
				display_ON_NGUI_flg = true;
				
				panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
				thisTransform = transform;
				
				tlife = (GameObject)Instantiate(lifebar);
				tlife.transform.parent = panel.transform;
				tlife.transform.localScale = new Vector3(1,1,1);
				
				UILabel name_Label; 
				name_Label 	   = (UILabel)tlife.transform.Find("Label").GetComponent("UILabel");
				name_Label.text    =  ename[lang_Set_No_copy];
			}
		}else{
			if(tlife){
				((n_Enemy_LifeBar_Name_Delete)tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
				display_ON_NGUI_flg = false;
			}
		}
		
		//アタッチしたスクリプトをオブジェクトにもつオブジェクトが消されたらその子オブジェクトの削除命令
		if(tlife){
			// thisTransform is set only when a bar is created; the point is mapped to main-camera
			// viewport coordinates, then into UI-camera world space, and flattened to z 0.
			Vector3 tpos = mCam.WorldToViewportPoint(thisTransform.position + offset*labelheight);
			tpos = mUICam.ViewportToWorldPoint(tpos);
			tpos.z = 0;
			tlife.transform.position = tpos;
			
			UISlider progressBar;
			progressBar = (UISlider)tlife.transform.Find("Progress Bar").GetComponent("UISlider");
			// For example, health 30 of 120 fills a quarter of the bar.
			progressBar.sliderValue = enemylife/enemylife_max;

			//ＨＰが０になった時点で残留物も削除
			if(enemylife <= 0){
				((n_Enemy_LifeBar_Name_Delete)tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
			}
		}
		}else{
			if(tlife){
				((n_Enemy_LifeBar_Name_Delete)tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
				display_ON_NGUI_flg = false;
			}
		}
	}
	
	public virtual void NGUI_Delete(){
		if(tlife){
			((n_Enemy_LifeBar_Name_Delete)tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
		}
	}
	/// <summary>
	/// Draws the th_distance range as a yellow sphere when the object is selected.
	/// </summary>
	public virtual void OnDrawGizmosSelected() {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, th_distance);
    }
	
	public virtual  void Main(){}
}
