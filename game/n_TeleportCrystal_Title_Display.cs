/*
 * Shows this teleport crystal's name label while the player is within th_distance and roughly
 * ahead of the camera, and removes it otherwise. Each frame, Update reads the shop-menu flag from
 * the n_Crystal_TopMenu on the same object. While that menu is closed, Update measures distance
 * and direction, builds the label from the lifebar prefab under the NGUI panel if none exists, and
 * then positions it. The text is picked from ename by the language number that Start loads from
 * Player_Manage.
 */
using UnityEngine; 

[System.Serializable]
public class n_TeleportCrystal_Title_Display : MonoBehaviour
{
	//メインカメラ
	public Camera	mCam;
	//UIカメラ
	public Camera	mUICam;

	//テレポーターのtransform
	private Transform	thisTransform;
	//カメラのtransform
	private Transform	camTransform;
	
	//表示する体力バー
	public GameObject	lifebar;
	//オフセット
	public Vector3	offset = Vector3.up;
	//コピー対象となる体力バーを複製したものを格納
	public GameObject	panel;	//テレポーター用
	private GameObject	tlife;	//テレポーター用
	

	//テレポーター名
	public string[] ename = new string[2];

	//表示する高さ
	public float labelheight = 0.6f;
	//テレポーターの範囲(th_distance)
	public float th_distance;

	public bool		shopMenuMain_copy_flg;
	public bool		guildMenuMain_copy_flg;
	public bool		equipShopMenuMain_copy_flg;

	/// <summary>
	/// Index into ename, loaded by Init_Lang_Set and replaced by Language_Set_No_Change.
	/// </summary>
	private int		lang_Set_No_copy;

	public virtual void Language_Set_No_Change( int lang_Set_No )
	{
		lang_Set_No_copy = lang_Set_No;
	}


	public virtual void Init_Lang_Set()
	{
		lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}


	// Use this for initialization
	public virtual void Start () 
	{	mCam = Camera.main;		
		mUICam = GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera)) as Camera;

		Init_Lang_Set();
	}
	
	// Update is called once per frame
	
	public virtual void Update () 
	{
		// Looked up once before the branches so every removal path can use it; null when no label
		// is showing.
		GameObject delete_Obj = GameObject.FindGameObjectWithTag("Label_TeleportCrystal");

		//コピーを保存
		shopMenuMain_copy_flg = GetComponent<n_Crystal_TopMenu>().shopMenuMain_flg;
		
		if( shopMenuMain_copy_flg == false )	
		{	
			Vector3 player_Position = GameObject.FindGameObjectWithTag("Player").transform.position;
			float distance = Vector3.Distance( player_Position , transform.position);
	
			// Strictly less than, so a player exactly at th_distance counts as out of range.
			if ( distance < th_distance )
			{
				
				Vector3 camPos = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;		//カメラの位置情報を取得
				Vector3 vec1 = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position - camPos;	//カメラからプレイヤーまでのベクトル
				Vector3 vec2 = ((Transform)GameObject.FindGameObjectWithTag("CrystalBlue_CheckPoint").GetComponent(typeof(Transform))).position - camPos;	//カメラからテレポーターまでのベクトル
				
				// Dropping the heights compares directions on the ground plane only: dot > 0 means
				// player and checkpoint lie within 90 degrees of each other as seen from the
				// camera, e.g. (1,0,0)·(0,0,1)=0 fails.
				vec1.y = 0;
				vec2.y = 0;
				
				float dot = Vector3.Dot( vec1 , vec2 );	//vec1=A=(x1,y1,z1)、vec2=B=(x2,y2,z2)(ドット積、内積ともいう:Aベクトルi*Bベクトルi+jk成分)

				if( dot > 0 )
				{
					// The tag check keeps a second label from being created while one exists;
					// either copy flag being true also blocks creation.
					if( guildMenuMain_copy_flg == false && equipShopMenuMain_copy_flg == false
								&& ( GameObject.FindGameObjectWithTag("Label_TeleportCrystal") == null ) )	

					{
							//体力バーパネルを探してくる
							panel = GameObject.FindGameObjectWithTag("NGUI_Panel");

							thisTransform = transform;
							tlife = (GameObject)Instantiate( lifebar );
							//体力バーの親は体力を表示しているパネル
							tlife.transform.parent = panel.transform;
							//体力バーはマスターの大きさに影響されないようにする
							tlife.transform.localScale = new Vector3(1, 1, 1);
							
							//表示名の書き換え

								//説明名を書き換え
								UILabel label = 
								(UILabel)GameObject.FindGameObjectWithTag("Label_TeleportCrystal").GetComponent("UILabel");
							
								// ename has two entries by default, so the language number must be
								// 0 or 1 unless the array is resized.
								label.text = ename[lang_Set_No_copy];

					}
				}
				else	//条件外
				{
					if(delete_Obj)	((n_Label_ItemShop)delete_Obj.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();	//ランプパネルを削除
				}
				
				// tlife stays set after creation, so the label keeps following the crystal on
				// later frames.
				if(tlife)	//Null参照チェック
				{
					//体力バーの位置を調整
					Vector3 pos = mCam.WorldToViewportPoint
						(transform.position + offset * labelheight);
					
					// Converts the point above the crystal from main-camera viewport (0 to 1 on
					// each axis) into UI-camera world space.
					pos = mUICam.ViewportToWorldPoint(pos);
					// Flattens the label onto the UI plane at depth zero.
					pos.z = 0;
					tlife.transform.position = pos;
				}
			}
			else	//範囲外
			{
				if(delete_Obj)	((n_Label_ItemShop)delete_Obj.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();	//ランプパネルを削除
			}
		}
		
		// Runs separately from the range checks so an open shop menu always clears the label.
		if( shopMenuMain_copy_flg )	//ショップメニュー起動時はランプパネルを削除
		{
				if(delete_Obj)	((n_Label_ItemShop)delete_Obj.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();	//ランプパネルを削除
		}
	}
	

	/// 範囲チェック用
	/// /*拾える範囲を見たいときにON*/
	public virtual void OnDrawGizmosSelected() 
	{
		Gizmos.color = Color.yellow;
		// Draws the detection radius in the editor when the object is selected.
		Gizmos.DrawWireSphere(transform.position, th_distance);
	}

	public virtual void	Main ()
	{
	
	}

}
