/*
 * Shows a floating name label over this object while the player is within th_distance and, seen
 * from above, the camera's direction to the player is within 90 degrees of its direction to this
 * object. The label is created from the lifebar prefab under the NGUI panel, with its text taken
 * from ename by language number. While the label exists, it is moved each frame by projecting a
 * point above this object through the main camera into the UI camera. When either condition fails,
 * the label found by tag is removed through its n_Label_ItemShop.DeleteLabel.
 */
using UnityEngine;

[System.Serializable]
public class n_Label_Generate_RenartForest : MonoBehaviour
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
	/// Indexed by the language number, so with two entries only 0 and 1 are valid.
	/// </summary>
	public string[] ename = new string[2];
	public float labelheight = 0.6f;
	/// <summary>
	/// Radius used both for showing the label and for the editor gizmo.
	/// </summary>
	public float th_distance ;
	private int lang_Set_No_copy ;
	
	public virtual void Language_Set_No_Change( int lang_Set_No ){
		lang_Set_No_copy = lang_Set_No ;
	}
	
	/// <summary>
	/// Reads the current language from Player_Manage; Start calls it, so the first label already
	/// uses that language.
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
		// The label is found by tag rather than through tlife, so any object carrying this tag
		// blocks a second label and is deleted when the conditions fail.
		GameObject Destroy_label = GameObject.FindGameObjectWithTag( "Label_RenartForest" );
		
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
			// With height removed the test is horizontal only, e.g. camToP (0,0,5) and
			// camToLocation (3,0,4) give 20, so the label shows; (0,0,-4) gives -20, so it is
			// removed.
			camToLocation.y = 0;
			float dot = Vector3.Dot(camToP , camToLocation);
			
			n_Label_ItemShop Item_Destroy ;
			if (dot > 0){
				if (!GameObject.FindGameObjectWithTag("Label_RenartForest")){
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
					// Setting the text relies on the freshly instantiated lifebar carrying the
					// Label_RenartForest tag.
					com_lavel = (UILabel)GameObject.FindGameObjectWithTag( "Label_RenartForest" ).GetComponent( "UILabel" );
					com_lavel.text = ename[lang_Set_No_copy] ;
				}
			}
			else{
				if (Destroy_label){
					Item_Destroy = (n_Label_ItemShop)Destroy_label.GetComponent( typeof( n_Label_ItemShop ));
					Item_Destroy.DeleteLabel();
				}
			}
			
			// Positions the label only while the created object still exists; a destroyed Unity
			// object tests false here.
			if( tlife )
			{
				// Point offset*labelheight above this object, e.g. 0.6 units up with the defaults,
				// turned into 0..1 screen coordinates and then into UI camera space; z is zeroed
				// to keep it on the UI plane.
				Vector3 pos = mCam.WorldToViewportPoint( thisTransform.position + offset * labelheight);	// 表示したいオブジェクトの座標
	
				pos = mUICam.ViewportToWorldPoint( pos );
				pos.z = 0;
				tlife.transform.position = pos;
			}
		}
		else{
			// Out of range, the tagged label is removed the same way.
			if (Destroy_label){
				n_Label_ItemShop Item_Destroy = (n_Label_ItemShop)Destroy_label.GetComponent( typeof( n_Label_ItemShop ));
				Item_Destroy.DeleteLabel();
			}
		}
		
		
	}
	public virtual void OnDrawGizmosSelected() {
        // 選択時にギズモを表示
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, th_distance);
		
    }

    public virtual void Main (){}
}
