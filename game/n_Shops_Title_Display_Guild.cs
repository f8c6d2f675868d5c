/*
 * Shows a floating NGUI name label above the guild NPC while the player is within th_distance of
 * this object, the player and the Guild_female NPC lie in the same horizontal direction from the
 * main camera, and no guild, item-shop or equipment-shop menu is open. Start caches the cameras,
 * the language index and the two other shops' menu flags. Each frame, Update creates the label
 * from the lifebar prefab under NGUI_Panel, sets its text from ename and projects it to the UI.
 * When the conditions fail, it asks n_Label_ItemShop to delete the label.
 */
using UnityEngine;

[System.Serializable]
public class n_Shops_Title_Display_Guild : MonoBehaviour
{
    public Camera mCam;
    public Camera mUICam;
    Transform thisTransform;
    Transform camTransform;
    public GameObject lifebar;
    public Vector3 offset = Vector3.up;
    public GameObject panel;
    GameObject tlife;

	/// <summary>
	/// Label text per language, indexed by lang_Set_No_copy, so with the default two slots the
	/// language number must be 0 or 1.
	/// </summary>
	public string[] ename = new string[2];

    public float labelheight = 0.6f;
    public float th_distance;
    public bool shopMenuMain_copy_flg;
    public bool guildMenuMain_copy_flg;
    public bool equipShopMenuMain_copy_flg;

	public GameObject labelObject;
	int lang_Set_No_copy;

	//___________________言語設定_____________________________

	public virtual void Language_Set_No_Change(int lang_Set_No)
	{  
		// Only the stored index changes; a label that already exists keeps its text until it is
		// created again.
		lang_Set_No_copy = lang_Set_No;
	}

	public virtual void Init_Lang_Set()
	{  
		// Needs an object tagged Player_Manage that carries n_Language_Controll; Start calls this
		// before any label can be made.
		lang_Set_No_copy =( (n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
	}

	//_______________________________________________________

    public virtual void Start()
    {
		mCam = Camera.main;//ゲットコンポーネントで残し時は。ゲットコンポーネントがないとゲームオーバーに！
		mUICam = GameObject.FindGameObjectWithTag ("NGUI_Camera1").GetComponent(typeof(Camera)) as Camera;//ゲットコンポーネントで残し時は。ゲットコンポーネントがないとゲームオーバーに！

		//___________________言語設定_____________________________
		Init_Lang_Set();

		//------------------NPC_Left---------------------------------

		if(GameObject.FindWithTag("Merchant_ShopItem"))
		{
			// These two flags are read once here and Update never refreshes them, so they hold the
			// shop menus' state at startup.
			shopMenuMain_copy_flg =((n_ShopMenu_Main)GameObject.FindWithTag("Merchant_ShopItem").GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg;

		}

		if(GameObject.FindWithTag("Armor_Compound_Shop_Boy"))
		{
			equipShopMenuMain_copy_flg =((n_Armor_Compound_ShopMenu_Main)GameObject.FindWithTag("Armor_Compound_Shop_Boy").GetComponent(typeof(n_Armor_Compound_ShopMenu_Main))).shopMenuMain_flg;
		}
    }

    public virtual void Update()
    {


		labelObject = GameObject.FindWithTag("Label_GuildShop");

		// Requires n_GuildMenu_Main on this same object; a true value means the guild menu is open
		// and keeps the label from showing.
		guildMenuMain_copy_flg =((n_GuildMenu_Main)GetComponent(typeof(n_GuildMenu_Main))).shopMenuMain_flg;

		if(guildMenuMain_copy_flg ==false)
		{
			 float targetDist = Vector3.Distance(GameObject.FindWithTag ("Player").transform.position, transform.position);
			
			  if (targetDist < th_distance)
			  {

				
					Transform CamTransform =(Transform)GameObject.FindWithTag ("MainCamera").GetComponent(typeof(Transform));

					Vector3 camera_vector = CamTransform.position;
					Vector3 player_vector =((Transform)GameObject.FindWithTag ("Player").GetComponent(typeof(Transform))).position - camera_vector;
					Vector3 NPC_vector = ((Transform)GameObject.FindWithTag ("Guild_female").GetComponent(typeof(Transform))).position - camera_vector;


					// With y dropped, only horizontal directions from the camera are compared, and
					// a positive dot product means the angle between them is under 90 degrees. For
					// example, (3,0,4)·(1,0,2)=11 shows the label, while (3,0,4)·(-2,0,1)=-2
					// removes it.
					player_vector.y =0 ;//カメラは横移動だけ。縦移動を考慮しない計算にしたい
					NPC_vector.y=0;

					float dotValue = Vector3.Dot(player_vector, NPC_vector);

					if(dotValue > 0)
					{
						
						// A label is created only while no Label_GuildShop object exists, so it is
						// made once and kept while the conditions hold.
						if(  shopMenuMain_copy_flg ==false  && equipShopMenuMain_copy_flg ==false && GameObject.FindWithTag("Label_GuildShop") ==null)
						{   
							//-------------------------------------------------

							panel = GameObject.FindWithTag("NGUI_Panel");//Lifebarのもとになっているパネルを生成。パネルは全画面で、label.watermaskで囲まれているため。            
							
							thisTransform = transform;


							// The new instance is then found by the Label_GuildShop tag for its
							// UILabel, so the prefab must yield such an object or GetComponent is
							// called on null; thisTransform is set in the same step, so it is
							// ready whenever tlife is non-null.
							tlife = Instantiate(lifebar) as GameObject;//ラベルを生成
							tlife.transform.parent =panel.transform;//パネル以下に生成したlifebarを配置する。　

							tlife.transform.localScale = new Vector3(1, 1, 1);//ラベルの大きさをパネル調整。

							//------------------------------------
							
							UILabel SetTextLabel=GameObject.FindWithTag("Label_GuildShop").GetComponent("UILabel") as UILabel;

							//------------------------------------

							SetTextLabel.text = ename[lang_Set_No_copy];
	
						}
					
					}
					else
					{
						if (labelObject)//　他のitemShopに移動した際にだぶりが起きるため。		
						((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();

					}
					if(tlife)//ラベルを生成した際にのみラベルの座標を変更。生成していないのに変更をかけるとエラーを吐く。
					{
							//トップビューの座標計算	

							Vector3 screenPoint = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);//offset は、lifelabelの高さを調整。
							screenPoint = mUICam.ViewportToWorldPoint(screenPoint);//生成場所をlabel.uicameraからみて正しい位置に変換。
							// The viewport point from the main camera becomes the UI camera's
							// world point at the same screen fraction, flattened onto the UI plane
							// at z=0.
							screenPoint.z = 0;

							tlife.transform.position =screenPoint;


					}
				
			  }
			  else
			  {
					// Leaving the range removes the label, so it shows again only after the player
					// comes back within th_distance.
					if (labelObject)//　他のitemShopに移動した際にだぶりが起きるため。		
					((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();

			  }


		}


		// This check runs even when the guild branch was skipped, so opening any of the three
		// menus removes the label as long as NGUI_Panel exists.
		if(GameObject.FindWithTag("NGUI_Panel"))
		{


			  if(guildMenuMain_copy_flg ==true || shopMenuMain_copy_flg ==true || equipShopMenuMain_copy_flg ==true)//　メニューを起動したらキャンセルしている。nullの場合に備えて.生成していない場合に破壊すると、エラーを吐く
			  if (labelObject)//　他のitemShopに移動した際にだぶりが起きるため。		
				((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();

		}

    }

    public virtual void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        // Draws the th_distance trigger radius around this object in the editor while it is
        // selected.
        Gizmos.DrawWireSphere(transform.position, th_distance);
    }
}
