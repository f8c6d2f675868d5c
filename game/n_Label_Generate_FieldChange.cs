/*
 * Shows a floating NGUI label above this object while the player is within th_distance and the
 * facing test passes. Each frame Update finds the label by its tag and creates it from the lifebar
 * template under the NGUI panel when it is missing. It sets the label's text from ename by
 * language number and keeps it placed over this object. Otherwise it deletes the label through
 * n_Label_ItemShop.DeleteLabel.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_FieldChange : MonoBehaviour
{
	public Camera mCam;
	public Camera mUICam;
	private Transform thisTransform;
	private Transform camTransform;
	
	public GameObject lifebar;
	public Vector3   offset = Vector3.up;
	public GameObject panel;
	private GameObject     tlife;
	public string[] ename = new string[2];
	public float labelheight = 0.6f;
	public float th_distance; //表示範囲を示す
	private int lang_Set_No_copy;

	public void Language_Set_No_Change (int lang_Set_No)
	{
		// The new number only affects labels created after this call; a label already on screen
		// keeps its text.
		lang_Set_No_copy = lang_Set_No;
	}

	public void Init_Lang_Set ()
	{
		// Needs an object tagged Player_Manage carrying n_Language_Controll; Start reads it once.
		lang_Set_No_copy = (GameObject.FindGameObjectWithTag ("Player_Manage").GetComponent (typeof(n_Language_Controll)) as n_Language_Controll).lang_Set_No;
	}

	
	public void Start ()
	{
		//	保持用変数の配置
		mCam = Camera.main;
		mUICam = (Camera)GameObject.FindGameObjectWithTag ("NGUI_Camera1").GetComponent (typeof(Camera));
		Init_Lang_Set ();
	}
	
	public void Update ()
	{
		GameObject thisLabel = GameObject.FindGameObjectWithTag ("Label_FieldChange");
		Vector3 player_pos = GameObject.FindGameObjectWithTag ("Player").transform.position;
		float distance = Vector3.Distance (player_pos, this.transform.position);
		if (distance < th_distance) {
			//最初はメインカメラの正面にいるか確認（メインカメラとターゲットへの内積で判定）
			Vector3 camera_vec = ((Transform)GameObject.FindGameObjectWithTag ("MainCamera").GetComponent (typeof(Transform))).position;
			Vector3 spine_vec = ((Transform)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Transform))).position - camera_vec;
			Vector3 esp_vec = this.transform.position - camera_vec;
			//y成分を0にして水平面に文字が出ないようにする
			spine_vec.y = 0;
			esp_vec.y = 0;
			// Positive when the horizontal directions from the camera to the player and to this
			// object differ by under 90 degrees. For example, with the camera at the origin, the
			// player at (0,5,10) and this object at (3,2,8), (0,0,10)·(3,0,8) = 80, so the label
			// is shown.
			float inner_product = Vector3.Dot (spine_vec, esp_vec);
			if (inner_product > 0) {
				//相手のラベルがない時だけ発生
				if (!GameObject.FindGameObjectWithTag ("Label_FieldChange")) {
					panel = GameObject.FindGameObjectWithTag ("NGUI_Panel");
					thisTransform = this.transform;
					//親を作る。親のTransformがない場合はエラーになります
					tlife = (GameObject)Instantiate (lifebar); //テンプレートからオブジェクトを作成
					tlife.transform.parent = panel.transform;
					tlife.transform.localScale = tlife.transform.localScale = new Vector3 (1, 1, 1);
					// The new object is found again by tag, so the lifebar template must carry the
					// Label_FieldChange tag and a UILabel; ename throws unless lang_Set_No_copy is
					// below its length, 2 by default.
					UILabel temp_label2 = (UILabel)GameObject.FindGameObjectWithTag ("Label_FieldChange").GetComponent ("UILabel");
					temp_label2.text = ename [lang_Set_No_copy];
				}
			} else {
				//相手のラベルがある時だけ発生している時は削除(自動で消える前に一回行動すると溜まってしまう現象を防ぐ)
				if (thisLabel) {
					((n_Label_ItemShop)thisLabel.GetComponent (typeof(n_Label_ItemShop))).DeleteLabel ();
				}
			}
				
			//位置調整（親の相対位置で指定。原点がずれているので補正を入れています）
			if (tlife) {
				// With the defaults the anchor is 0.6 units above this object. It is mapped
				// through the main camera's viewport into the UI camera's world space, and z is
				// flattened to 0.
				Vector3 temp_pos = mCam.WorldToViewportPoint (thisTransform.position + (offset * labelheight));
				temp_pos = mUICam.ViewportToWorldPoint (temp_pos);
				temp_pos.z = 0;
				tlife.transform.position = temp_pos;
			}
		} else {
			//相手のラベルがある時だけ発生している時は削除(ラベルのスクリプトにより、一定時間で消える)
			if (thisLabel) {
				((n_Label_ItemShop)thisLabel.GetComponent (typeof(n_Label_ItemShop))).DeleteLabel ();
			}
		}
	}
	
	public void OnDrawGizmosSelected ()	//	選択時に呼ばれる
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere (this.transform.position, th_distance);
	}
}
