/*
 * Shows a floating name label over this object while the player is within th_distance and the
 * camera's horizontal direction to the player is within 90 degrees of its direction to this
 * object. The label comes from the lifebar prefab under the NGUI panel, with text chosen from
 * ename by language number, and is repositioned each frame through the main and UI cameras. When
 * either condition fails, the label tagged Label_MeluviaTown is deleted through n_Label_ItemShop.
 */
using UnityEngine;

[System.Serializable]
public class n_Lebel_Generate_MeluviaTown : MonoBehaviour
{
	public Camera mCam;					// キャッシュ
	public Camera mUICam;				// キャッシュ
	private Transform thisTransform;	// キャッシュ
	private Transform camTransform;		// キャッシュ
	public GameObject lifebar ;			// LabelのPrefab登録
	public Vector3 offset = Vector3.up ;
	public GameObject panel;
	private GameObject tlife;

	/// <summary>
	/// Indexed by the language number; two entries allow only 0 and 1.
	/// </summary>
	public string[] ename = new string[2];
	public float labelheight = 0.6f;
	public float th_distance ;
	private int lang_Set_No_copy ;
	
	public virtual void Language_Set_No_Change( int lang_Set_No ){
		lang_Set_No_copy = lang_Set_No ;
	}
	
	/// <summary>
	/// Takes the current language from Player_Manage at Start; Language_Set_No_Change overwrites it
	/// later.
	/// </summary>
	public virtual void Init_Lang_Set(){
		n_Language_Controll Language_C = (n_Language_Controll)GameObject.FindGameObjectWithTag( "Player_Manage" ).GetComponent( typeof( n_Language_Controll ));
		lang_Set_No_copy = Language_C.lang_Set_No ;
	}
	
	public virtual void Start( ){
		mCam = Camera.main;
		mUICam = (Camera)GameObject.FindGameObjectWithTag( "NGUI_Camera1" ).GetComponent( typeof( Camera ) );
		Init_Lang_Set();
	}
	public virtual void Update() {
		// The label is found by tag rather than through tlife, so any object with this tag
		// prevents a duplicate and is the one removed.
		GameObject Destroy_label = GameObject.FindGameObjectWithTag( "Label_MeluviaTown" );
		Vector3 bb = GameObject.FindGameObjectWithTag( "Player" ).transform.position;
		float so_dis = Vector3.Distance ( bb , this.transform.position );

		if ( so_dis < th_distance ){		
			// プレイヤーに向かっているか
			Vector3 camPos = ((Transform)GameObject.FindGameObjectWithTag( "MainCamera" ).GetComponent( typeof( Transform ))).position;	// カメラの座標
			Vector3 pPos = ((Transform)GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( Transform ))).position;				// プレイヤーの座標
			Vector3 camToP = pPos - camPos;		// カメラからプレイヤーへのベクトル
			Vector3 camToLocation = this.transform.position - camPos;	// カメラからオブジェクトへのベクトル
				
			// カメラから見たプレイヤーとオブジェクトのベクトルの内積
			camToP.y = 0;
			// Ignoring height, dot > 0 means the two directions are less than 90 degrees apart,
			// e.g. (0,0,5)·(3,0,4) = 20 shows the label.
			camToLocation.y = 0;
			float dot = Vector3.Dot(camToP , camToLocation);
			
			n_Label_ItemShop Item_Destroy ;
			if (dot > 0){
				if (!GameObject.FindGameObjectWithTag("Label_MeluviaTown")){
					panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
					thisTransform = transform;	// キャッシュ
					tlife = (GameObject)Instantiate( lifebar ) ;
					tlife.transform.parent = panel.transform ;
					Vector3 tscale = tlife.transform.localScale;
					tscale.x = 1;
					tscale.y = 1;
					tscale.z = 1;
					tlife.transform.localScale = tscale;
					UILabel	com_lavel;
					// The text lookup relies on the new lifebar instance carrying the
					// Label_MeluviaTown tag.
					com_lavel = (UILabel)GameObject.FindGameObjectWithTag( "Label_MeluviaTown" ).GetComponent( "UILabel" );
					com_lavel.text = ename[lang_Set_No_copy] ;
				}
			}
			else{
				if (Destroy_label){
					Item_Destroy = (n_Label_ItemShop)Destroy_label.GetComponent( typeof( n_Label_ItemShop ));
					Item_Destroy.DeleteLabel();
				}
			}
			
			if( tlife )
			{
				// World point labelheight units along offset above this object, mapped to viewport
				// 0..1 and then into UI camera space with z set to 0.
				Vector3 pos = mCam.WorldToViewportPoint( thisTransform.position + offset * labelheight);	// 表示したいオブジェクトの座標
	
				pos = mUICam.ViewportToWorldPoint( pos );
				pos.z = 0;
				tlife.transform.position = pos;
			}
		}
		else{
			// Leaving the radius removes the tagged label as well.
			if (Destroy_label){
				n_Label_ItemShop Item_Destroy = (n_Label_ItemShop)Destroy_label.GetComponent( typeof( n_Label_ItemShop ));
				Item_Destroy.DeleteLabel();
			}
		}
		
	}
	/// <summary>
	/// Draws th_distance as a yellow sphere in the editor when selected.
	/// </summary>
	public virtual void OnDrawGizmosSelected() {
        // 選択時にギズモを表示
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, th_distance);
    }
    public virtual void Main (){}
}
