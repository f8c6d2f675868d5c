/*
 * Shows a floating shop-name label above this object while the player is within th_distance and
 * the shop menu on the same object is closed. Each Update creates the label prefab under the NGUI
 * panel if none exists, sets its text from ename by the language index, and moves it to follow the
 * object on screen. Leaving range, failing the camera-direction test, or opening the menu deletes
 * it through n_Label_ItemShop.
 */
using UnityEngine;
using System;

[Serializable]
public class n_Shops_Title_Display_EQ : MonoBehaviour
{
	// -- accessor
	
	public Camera		mCam;
	public Camera		mUICam;
	private Transform	thisTransform;
	private Transform	camTransform;
	public GameObject	lifebar;
	public Vector3		offset	=	Vector3.up;
	
	public GameObject	panel;
	private GameObject	tlife;
	/// <summary>
	/// One label text per language, indexed by lang_Set_No_copy, so only indexes 0 and 1 fit this
	/// size.
	/// </summary>
	public string[]		ename = new string[2];
	public float		labelheight	=	0.6f;
	/// <summary>
	/// Player-to-object distance below which the label may appear.
	/// </summary>
	public float        th_distance;
	
	// -- copy accessor
	public bool 		shopMenuMain_copy_flg;
	public bool 		guildMenuMain_copy_flg;
	public bool 		equipShopMenuMain_copy_flg;
	
	
	/// <summary>
	/// Language index, seeded from n_Language_Controll in Start and replaceable later through
	/// Language_Set_No_Change.
	/// </summary>
	private int 	lang_Set_No_copy;
	
	
	
	// ---------------------------------------
	// for change language
	public virtual void Language_Set_No_Change ( int lang_Set_No)
	{
		lang_Set_No_copy	=	lang_Set_No;
	}
	
	// called on Start
	public virtual void Init_Lang_Set ()
	{
		lang_Set_No_copy	=	( GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll)) as  n_Language_Controll).lang_Set_No;
	}
	// ---------------------------------------
	
	public virtual void Start ()
	{
		mCam = Camera.main;
		mUICam = GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera)) as Camera;
		
		Init_Lang_Set();
	}
	
	public virtual void Update ()
	{
		// Looked up once before the branches so each delete path below can reuse it.
		GameObject tgo = GameObject.FindGameObjectWithTag("Label_ItemShop");
		
		// copy
		shopMenuMain_copy_flg	=	(this.GetComponent(typeof(n_ShopMenu_Main_EQ)) as n_ShopMenu_Main_EQ).shopMenuMain_flg;
		
		if ( shopMenuMain_copy_flg == false )
		{
			Vector3 vPlayerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
			float th_distance_now	=	Vector3.Distance( vPlayerPosition, transform.position);
			
			if ( th_distance_now < th_distance)
			{
				
				Vector3 CameraPos = (GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform)) as Transform).position;
				
				Vector3	vp1=	((GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))  as Transform).position - CameraPos);
				Vector3	vp2=	((GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy").GetComponent(typeof(Transform))  as Transform).position  - CameraPos);
				
				vp1.y = 0;
				vp2.y = 0;
			
				
				// Positive when the horizontal directions from the camera to the player and to the
				// shop keeper point roughly the same way, e.g. (3,0,4)·(1,0,2) = 11; zeroing y
				// ignores height differences.
				float forwardAmount = Vector3.Dot(vp1, vp2);
				
				if ( forwardAmount > 0)			// for ( 0 or not )
				{
					
					if ( guildMenuMain_copy_flg == false && equipShopMenuMain_copy_flg == false)
					{
						//-- check for only one instance
						if ( !GameObject.FindGameObjectWithTag("Label_ItemShop") )
						{
							panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
							thisTransform	= transform;
							tlife 			= Instantiate(lifebar) as GameObject;
							tlife.transform.parent	= panel.transform;
							
							
							tlife.transform.localScale = new Vector3(1,1,1);
							
							// for change language
							UILabel	u		=	GameObject.FindGameObjectWithTag("Label_ItemShop").GetComponent("UILabel") as UILabel;
							u.text	=	ename[lang_Set_No_copy];
						}
					}
					
				
				}
				
				// delete
				else
				{
					if (tgo)
						(tgo.GetComponent(typeof(n_Label_ItemShop)) as n_Label_ItemShop).DeleteLabel();
				}
			
				
				if(tlife)
				{
					// Projects a point labelheight units above the object through the main camera
					// into viewport space, then out of the UI camera into world space, with z
					// flattened onto the UI plane.
					Vector3 tempVect3 = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
					tempVect3 = mUICam.ViewportToWorldPoint(tempVect3);
					tempVect3.z = 0;
					tlife.transform.position = tempVect3;
				}
			}
		
			// delete
			else
			{
				// --call 'Label_ItemShop.cs'
				if (tgo)
					(tgo.GetComponent(typeof(n_Label_ItemShop)) as n_Label_ItemShop).DeleteLabel();
			}
				
		}
		// --delete
		if ( shopMenuMain_copy_flg == true )
		{
			if ( tgo )
				(tgo.GetComponent(typeof(n_Label_ItemShop)) as n_Label_ItemShop).DeleteLabel();
		}
	}
	
	public virtual void OnDrawGizmosSelected ()
	{
		Gizmos.color = Color.yellow;
		// Draws the trigger radius in the editor while the object is selected.
		Gizmos.DrawWireSphere (transform.position, th_distance);
	}
	public virtual void Main ()
	{
	}
	public n_Shops_Title_Display_EQ ()
	{
	}
}
