/*
 * Positions and shows two home-scene characters according to the type that the player's n_CharInfo
 * reports. One is the sub character, tagged "Guild_Sub". The other is the main character, tagged
 * "Compound_Char". Start caches their transforms, mesh renderers and animation components, then
 * calls Judge_Main_Sub_Start. That method rolls a random number to pick a layout, records the
 * result in voiceDB_No (0 or 1) and the EqShop flags, and copies voiceDB_No to n_HomeMenu_Main.
 * Judge_Main_Sub_AftCharChange rebuilds the layout from the stored voiceDB_No instead of a new
 * roll. All the *_ON and *_Mesh_OFF helpers rely on the caches that Start fills.
 */
using System;
using UnityEngine;

[Serializable]
public class n_AlternateChar_System_Home : MonoBehaviour
{
	public int char_id_cp;

	/// <summary>
	/// Set to true by the layout branches that choose voiceDB_No 0; nothing in this class sets it
	/// back to false.
	/// </summary>
	public bool EqShopMain_flg;

	/// <summary>
	/// Set to true by the layout branches that choose voiceDB_No 1; nothing in this class sets it
	/// back to false.
	/// </summary>
	public bool EqShopSub_flg;

	/// <summary>
	/// Only 0 or 1 is assigned here, with the final type checks forcing 1 for Aoi and 0 for Satomi;
	/// the value also serves as the remembered layout for Judge_Main_Sub_AftCharChange.
	/// </summary>
	public int voiceDB_No;

	public int rondom_No = 1;

	/// <summary>
	/// Threshold for the roll: rolls below it clear main_flg. At the default 0 no roll qualifies,
	/// so main_flg stays true; at 30 the rolls 1 to 29 (29 of 99) clear it.
	/// </summary>
	public int th_MainSub;

	public bool main_flg;

	private GameObject Sub_Shelia_cash;

	private Transform Sub_Shelia_Tr_cash;

	/// <summary>
	/// Filled from the object tagged "EquipShop_SubChar", not from Sub_Shelia_cash, so showing and
	/// hiding depend on that tag being on the sub character's mesh.
	/// </summary>
	private SkinnedMeshRenderer Sub_Shelia_Mesh_cash;

	private n_Animation_Shelia_AlternateSys animation_Shelia_AlternateSys_cash;

	private n_CharInfo charInfo_cash;

	private GameObject Main_Yulia_cash;

	private Transform Main_Yulia_Tr_cash;

	private SkinnedMeshRenderer Main_Yulia_Mesh_cash;

	private n_Animation_aoi animation_aoi_cash;

	public virtual void Judge_Main_Sub_Start()
	{
		charInfo_cash = (n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		// The int overload excludes the upper bound, so the roll is 1 to 99.
		rondom_No = UnityEngine.Random.Range(1, 100);
		if (rondom_No < th_MainSub)
		{
			main_flg = false;
		}
		else
		{
			main_flg = true;
		}
		// Exactly one of the four branches runs, chosen by main_flg and the player's type; the
		// HomeChar_Mesh renderer, looked up by tag each time, is turned on when the sub character
		// takes the side spot and off when the main character does.
		if (main_flg && CharType.Aoi == charInfo_cash.charType)
		{
			Main_Mesh_OFF();
			Sub_HomeDesk_ON();
			voiceDB_No = 1;
			EqShopSub_flg = true;
		}
		else if (main_flg && CharType.Aoi != charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			Main_Mesh_OFF();
			Sub_WaitSide_ON();
			voiceDB_No = 0;
			EqShopMain_flg = true;
		}
		else if (!main_flg && CharType.Satomi == charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			Main_Mesh_OFF();
			Sub_Mesh_OFF();
			voiceDB_No = 0;
			EqShopMain_flg = true;
		}
		else if (!main_flg && CharType.Satomi != charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
			Sub_HomeDesk_ON();
			Main_WaitSide_ON();
			voiceDB_No = 1;
			EqShopSub_flg = true;
		}
		// These checks run after the branch and override it: an Aoi player always ends with the
		// main character and HomeChar_Mesh hidden and voiceDB_No 1, a Satomi player with the sub
		// character hidden and voiceDB_No 0, whatever the roll.
		if (CharType.Aoi == charInfo_cash.charType)
		{
			Main_Mesh_OFF();
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
			voiceDB_No = 1;
		}
		if (CharType.Satomi == charInfo_cash.charType)
		{
			Sub_Mesh_OFF();
			voiceDB_No = 0;
		}
		((n_HomeMenu_Main) GameObject.FindGameObjectWithTag("Home_char").GetComponent(typeof(n_HomeMenu_Main))).voiceDB_No_cp = voiceDB_No;
	}

	/// <summary>
	/// Reuses the stored voiceDB_No instead of rolling again. Branch order matters, because the
	/// later "!=" tests would also match the types tested first. Unlike Judge_Main_Sub_Start, the
	/// Aoi cases leave HomeChar_Mesh alone and n_HomeMenu_Main is not updated. Example: voiceDB_No
	/// 0 and a switch to Aoi puts the sub character at the desk, hides the main character and sets
	/// voiceDB_No to 1.
	/// </summary>
	public virtual void Judge_Main_Sub_AftCharChange()
	{
		charInfo_cash = (n_CharInfo) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(n_CharInfo));
		if (voiceDB_No == 0 && CharType.Aoi == charInfo_cash.charType)
		{
			Sub_HomeDesk_ON();
			Main_Mesh_OFF();
			voiceDB_No = 1;
			EqShopSub_flg = true;
		}
		else if (voiceDB_No == 0 && CharType.Satomi == charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			Main_Mesh_OFF();
			Sub_Mesh_OFF();
			voiceDB_No = 0;
			EqShopMain_flg = true;
		}
		else if (voiceDB_No == 0 && CharType.Aoi != charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			Main_Mesh_OFF();
			Sub_WaitSide_ON();
			voiceDB_No = 0;
			EqShopMain_flg = true;
		}
		else if (voiceDB_No == 1 && CharType.Satomi == charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = true;
			Main_Mesh_OFF();
			Sub_Mesh_OFF();
			voiceDB_No = 0;
			EqShopMain_flg = true;
		}
		else if (voiceDB_No == 1 && CharType.Aoi == charInfo_cash.charType)
		{
			Sub_HomeDesk_ON();
			Main_Mesh_OFF();
			voiceDB_No = 1;
			EqShopSub_flg = true;
		}
		else if (voiceDB_No == 1 && CharType.Satomi != charInfo_cash.charType)
		{
			((Renderer)(SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("HomeChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer))).enabled = false;
			Sub_HomeDesk_ON();
			Main_WaitSide_ON();
			voiceDB_No = 1;
			EqShopSub_flg = true;
		}
		if (CharType.Aoi == charInfo_cash.charType)
		{
			Main_Mesh_OFF();
			voiceDB_No = 1;
		}
		if (CharType.Satomi == charInfo_cash.charType)
		{
			Sub_Mesh_OFF();
			voiceDB_No = 0;
		}
	}

	/// <summary>
	/// Moves the sub character to fixed world coordinates with zero rotation, shows its mesh and
	/// plays the desk idle loop. Position and eulerAngles return Vector3 copies, so each axis is
	/// changed on a copy and written back.
	/// </summary>
	public virtual void Sub_HomeDesk_ON()
	{
		Vector3 position = Sub_Shelia_Tr_cash.position;
		position.x = 6.136206f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.y = 0.3042988f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.z = 12.15755f;
		Sub_Shelia_Tr_cash.position = position;
		Vector3 eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.x = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.y = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.z = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		((Renderer)Sub_Shelia_Mesh_cash).enabled = true;
		animation_Shelia_AlternateSys_cash.Play_HomeDeskIdle();
	}

	/// <summary>
	/// Same pattern at the side spot, turned 318.6833 degrees about Y and playing the sit loop;
	/// Main_WaitSide_ON uses the same angle a few hundredths away.
	/// </summary>
	public virtual void Sub_WaitSide_ON()
	{
		Vector3 position = Sub_Shelia_Tr_cash.position;
		position.x = 8.376f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.y = 0.508f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.z = 12.624f;
		Sub_Shelia_Tr_cash.position = position;
		Vector3 eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.x = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.y = 318.6833f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.z = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		((Renderer)Sub_Shelia_Mesh_cash).enabled = true;
		animation_Shelia_AlternateSys_cash.Play_SideIdle();
	}

	/// <summary>
	/// Uses the same coordinates and rotation as Main_Compound_ON; neither method is called from
	/// this class.
	/// </summary>
	public virtual void Sub_Compound_ON()
	{
		Vector3 position = Sub_Shelia_Tr_cash.position;
		position.x = 6.054441f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.y = -50.25048f;
		Sub_Shelia_Tr_cash.position = position;
		position = Sub_Shelia_Tr_cash.position;
		position.z = 10.97869f;
		Sub_Shelia_Tr_cash.position = position;
		Vector3 eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.x = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.y = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Sub_Shelia_Tr_cash.eulerAngles;
		eulerAngles.z = 0f;
		Sub_Shelia_Tr_cash.eulerAngles = eulerAngles;
		((Renderer)Sub_Shelia_Mesh_cash).enabled = true;
		animation_Shelia_AlternateSys_cash.Play_Compound();
	}

	/// <summary>
	/// Hides the sub character and stops all its clips; its transform is left where it was.
	/// </summary>
	public virtual void Sub_Mesh_OFF()
	{
		((Renderer)Sub_Shelia_Mesh_cash).enabled = false;
		animation_Shelia_AlternateSys_cash.Play_AnimeStop();
	}

	/// <summary>
	/// Places the main character next to the side spot used by Sub_WaitSide_ON and plays its side
	/// idle.
	/// </summary>
	public virtual void Main_WaitSide_ON()
	{
		Vector3 position = Main_Yulia_Tr_cash.position;
		position.x = 8.425f;
		Main_Yulia_Tr_cash.position = position;
		position = Main_Yulia_Tr_cash.position;
		position.y = 0.518f;
		Main_Yulia_Tr_cash.position = position;
		position = Main_Yulia_Tr_cash.position;
		position.z = 12.567f;
		Main_Yulia_Tr_cash.position = position;
		Vector3 eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.x = 0f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.y = 318.6833f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.z = 0f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		((Renderer)Main_Yulia_Mesh_cash).enabled = true;
		animation_aoi_cash.Play_SideIdle();
	}

	public virtual void Main_Compound_ON()
	{
		Vector3 position = Main_Yulia_Tr_cash.position;
		position.x = 6.054441f;
		Main_Yulia_Tr_cash.position = position;
		position = Main_Yulia_Tr_cash.position;
		position.y = -50.25048f;
		Main_Yulia_Tr_cash.position = position;
		position = Main_Yulia_Tr_cash.position;
		position.z = 10.97869f;
		Main_Yulia_Tr_cash.position = position;
		Vector3 eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.x = 0f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.y = 0f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		eulerAngles = Main_Yulia_Tr_cash.eulerAngles;
		eulerAngles.z = 0f;
		Main_Yulia_Tr_cash.eulerAngles = eulerAngles;
		((Renderer)Main_Yulia_Mesh_cash).enabled = true;
		animation_aoi_cash.Play_Compound();
	}

	public virtual void Main_Mesh_OFF()
	{
		((Renderer)Main_Yulia_Mesh_cash).enabled = false;
		animation_aoi_cash.Play_AnimeStop();
	}

	/// <summary>
	/// Fills every cache before Judge_Main_Sub_Start, which needs them. If no active object has one
	/// of these tags, FindGameObjectWithTag returns null and the following GetComponent throws.
	/// </summary>
	public virtual void Start()
	{
		Sub_Shelia_cash = GameObject.FindGameObjectWithTag("Guild_Sub");
		Sub_Shelia_Tr_cash = (Transform) Sub_Shelia_cash.GetComponent(typeof(Transform));
		Sub_Shelia_Mesh_cash = (SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("EquipShop_SubChar").GetComponent(typeof(SkinnedMeshRenderer));
		animation_Shelia_AlternateSys_cash = (n_Animation_Shelia_AlternateSys) Sub_Shelia_cash.GetComponent(typeof(n_Animation_Shelia_AlternateSys));
		Main_Yulia_cash = GameObject.FindGameObjectWithTag("Compound_Char");
		Main_Yulia_Tr_cash = (Transform) Main_Yulia_cash.GetComponent(typeof(Transform));
		Main_Yulia_Mesh_cash = (SkinnedMeshRenderer) GameObject.FindGameObjectWithTag("CompoundChar_Mesh").GetComponent(typeof(SkinnedMeshRenderer));
		animation_aoi_cash = (n_Animation_aoi) Main_Yulia_cash.GetComponent(typeof(n_Animation_aoi));
		Judge_Main_Sub_Start();
	}

	public virtual void Main()
	{
	}
}
