using System;
using UnityEngine;

#pragma warning disable 109

/// <summary>
/// Shows a floating NGUI name label over this shop when the player is near and in front, and
/// removes it while any shop or guild menu is open.
/// </summary>
[Serializable]
public class n_Shops_Title_Display_Equip : MonoBehaviour
{
	public Camera mCam;

	public Camera mUICam;

	private Transform thisTransform;

	private Transform camTransform;

	public GameObject lifebar;

	public Vector3 offset;

	public GameObject panel;

	private GameObject tlife;

	public string ename;

	public float labelheight;

	public float th_distance;

	public bool shopMenuMain_copy_flg;

	public bool guildMenuMain_copy_flg;

	public bool equipShopMenuMain_copy_flg;

	public n_Shops_Title_Display_Equip()
	{
		this.offset = Vector3.up;
		// Default text is the guild reception name; set ename per shop.
		this.ename = "ギルド受付";
		this.labelheight = 0.6f;
	}

	public virtual void Start()
	{
		this.mCam = (Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera));
		this.mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
	}

	public virtual void Update()
	{
		GameObject gameObject = GameObject.FindGameObjectWithTag("Label_EquipShop");
		this.shopMenuMain_copy_flg = ((n_ShopMenu_Main)GameObject.FindGameObjectWithTag("Merchant_ShopItem").GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg;
		this.guildMenuMain_copy_flg = ((n_GuildMenu_Main)GameObject.FindGameObjectWithTag("Guild_female").GetComponent(typeof(n_GuildMenu_Main))).shopMenuMain_flg;
		this.equipShopMenuMain_copy_flg = ((n_Armor_Compound_ShopMenu_Main)((Component)this).GetComponent(typeof(n_Armor_Compound_ShopMenu_Main))).shopMenuMain_flg;
		if (!this.equipShopMenuMain_copy_flg)
		{
			Vector3 position = GameObject.FindGameObjectWithTag("Player").transform.position;
			float num = Vector3.Distance(position, ((Component)this).transform.position);
			// The label shows only strictly inside th_distance; a th_distance of 0 never shows it.
			if (!(num >= this.th_distance))
			{
				Vector3 position2 = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
				Vector3 position3 = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position;
				Vector3 position4 = ((Transform)GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy").GetComponent(typeof(Transform))).position;
				// Horizontal directions from the camera to the player and to the shop keeper; a
				// positive dot product means both are on the camera's forward side, otherwise the
				// label is removed.
				Vector3 vector = position3 - position2;
				Vector3 vector2 = position4 - position2;
				vector.y = 0;
				vector2.y = 0;
				float num2 = Vector3.Dot(vector, vector2);
				if (!(num2 <= 0f))
				{
					// The tag check allows only one label at a time, even with several shops in
					// range.
					if (!this.shopMenuMain_copy_flg && !this.guildMenuMain_copy_flg && !GameObject.FindGameObjectWithTag("Label_EquipShop"))
					{
						this.panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
						this.thisTransform = ((Component)this).transform;
						this.tlife = (GameObject)UnityEngine.Object.Instantiate(this.lifebar);
						this.tlife.transform.parent = this.panel.transform;
						int num3 = 1;
						Vector3 localScale = this.tlife.transform.localScale;
						float x;
						Vector3 localScale2;
						// NGUI parenting can change the scale, so it is reset to 1 on each axis.
						localScale.x = x = (float)num3;
						this.tlife.transform.localScale = localScale2 = localScale;
						int num4 = 1;
						Vector3 localScale3 = this.tlife.transform.localScale;
						float y;
						Vector3 localScale4;
						localScale3.y = y = (float)num4;
						this.tlife.transform.localScale = localScale4 = localScale3;
						int num5 = 1;
						Vector3 localScale5 = this.tlife.transform.localScale;
						float z;
						Vector3 localScale6;
						localScale5.z = z = (float)num5;
						this.tlife.transform.localScale = localScale6 = localScale5;
						// Assumes the instantiated prefab carries the Label_EquipShop tag, since
						// the label is looked up by tag.
						UILabel uILabel = (UILabel)GameObject.FindGameObjectWithTag("Label_EquipShop").GetComponent("UILabel");
						uILabel.text = this.ename;
					}
				}
				else if ((bool)(UnityEngine.Object)gameObject)
				{
					((n_Label_ItemShop)gameObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
				}
				if ((bool)(UnityEngine.Object)this.tlife)
				{
					// Projects a point labelheight above the shop into viewport space, then into
					// the UI camera's world space at z 0, so the label follows the shop on screen.
					Vector3 position5 = this.mCam.WorldToViewportPoint(this.thisTransform.position + this.offset * this.labelheight);
					position5 = this.mUICam.ViewportToWorldPoint(position5);
					position5.z = 0f;
					this.tlife.transform.position = position5;
				}
			}
			else if ((bool)(UnityEngine.Object)gameObject)
			{
				((n_Label_ItemShop)gameObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
			}
		}
		// An open menu always removes the label, whatever the distance.
		if ((this.equipShopMenuMain_copy_flg || this.shopMenuMain_copy_flg || this.guildMenuMain_copy_flg) && (bool)(UnityEngine.Object)gameObject)
		{
			((n_Label_ItemShop)gameObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
		}
	}

	public virtual void OnDrawGizmosSelected()
	{
		// Draws the display radius in the editor when selected.
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(((Component)this).transform.position, this.th_distance);
	}

	public virtual void Main()
	{
	}
}
