/*
 * Each frame, shows a floating name label over this shopkeeper while the player is within
 * th_distance and the camera sees the player and shopkeeper in the same general direction. It
 * removes the label when the player is far or behind, or when this shop, the item shop or the
 * guild menu is open. The label is built from the lifebar prefab under the NGUI panel. It is
 * placed by projecting a point above this object through the main camera into the UI camera. Only
 * one label exists at a time, because creation is skipped while any object tagged Label_EquipShop
 * is present.
 */
using System;
using UnityEngine;

#pragma warning disable 109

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
		// Default label text, written into the UILabel when a label is created.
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
		GameObject labelObject = GameObject.FindGameObjectWithTag("Label_EquipShop");
		this.shopMenuMain_copy_flg = ((n_ShopMenu_Main)GameObject.FindGameObjectWithTag("Merchant_ShopItem").GetComponent(typeof(n_ShopMenu_Main))).shopMenuMain_flg;
		this.guildMenuMain_copy_flg = ((n_GuildMenu_Main)GameObject.FindGameObjectWithTag("Guild_female").GetComponent(typeof(n_GuildMenu_Main))).shopMenuMain_flg;
		this.equipShopMenuMain_copy_flg = ((n_Armor_Compound_ShopMenu_Main)((Component)this).GetComponent(typeof(n_Armor_Compound_ShopMenu_Main))).shopMenuMain_flg;
		if (!this.equipShopMenuMain_copy_flg)
		{
			Vector3 playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
			float distance = Vector3.Distance(playerPosition, ((Component)this).transform.position);
			// Inside the radius drawn by OnDrawGizmosSelected.
			if (!(distance >= this.th_distance))
			{
				Vector3 cameraPos = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
				Vector3 playerPos = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position;
				Vector3 shopKeeperPos = ((Transform)GameObject.FindGameObjectWithTag("Armor_Compound_Shop_Boy").GetComponent(typeof(Transform))).position;
				Vector3 toPlayer = playerPos - cameraPos;
				Vector3 toShopKeeper = shopKeeperPos - cameraPos;
				toPlayer.y = 0;
				toShopKeeper.y = 0;
				// With heights flattened, a positive dot product means the angle between
				// camera-to-player and camera-to-shopkeeper is under 90 degrees. Zero or below
				// means the shopkeeper is beside or behind the camera relative to the player, so
				// the label is removed.
				float dot = Vector3.Dot(toPlayer, toShopKeeper);
				if (!(dot <= 0f))
				{
					// The new label is found again by tag, so lifebar must produce an object
					// tagged Label_EquipShop that carries a UILabel.
					if (!this.shopMenuMain_copy_flg && !this.guildMenuMain_copy_flg && !GameObject.FindGameObjectWithTag("Label_EquipShop"))
					{
						this.panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
						this.thisTransform = ((Component)this).transform;
						this.tlife = (GameObject)UnityEngine.Object.Instantiate(this.lifebar);
						this.tlife.transform.parent = this.panel.transform;
						// Reparenting keeps the world transform and changes localScale, so each
						// axis is reset to 1 under the panel.
						Vector3 scale = this.tlife.transform.localScale;
						scale.x = 1f;
						this.tlife.transform.localScale = scale;
						scale = this.tlife.transform.localScale;
						scale.y = 1f;
						this.tlife.transform.localScale = scale;
						scale = this.tlife.transform.localScale;
						scale.z = 1f;
						this.tlife.transform.localScale = scale;
						UILabel label = (UILabel)GameObject.FindGameObjectWithTag("Label_EquipShop").GetComponent("UILabel");
						label.text = this.ename;
					}
				}
				else if ((bool)(UnityEngine.Object)labelObject)
				{
					((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
				}
				if ((bool)(UnityEngine.Object)this.tlife)
				{
					// The viewport point keeps the main camera's depth in z, the UI camera turns
					// it into UI world space, and z is zeroed to keep the label on the UI plane.
					Vector3 labelPosition = this.mCam.WorldToViewportPoint(this.thisTransform.position + this.offset * this.labelheight);
					labelPosition = this.mUICam.ViewportToWorldPoint(labelPosition);
					labelPosition.z = 0f;
					this.tlife.transform.position = labelPosition;
				}
			}
			else if ((bool)(UnityEngine.Object)labelObject)
			{
				((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
			}
		}
		// Any open menu removes the label, even when the player is close.
		if ((this.equipShopMenuMain_copy_flg || this.shopMenuMain_copy_flg || this.guildMenuMain_copy_flg) && (bool)(UnityEngine.Object)labelObject)
		{
			((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
		}
	}

	public virtual void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireSphere(((Component)this).transform.position, this.th_distance);
	}

	public virtual void Main()
	{
	}
}
