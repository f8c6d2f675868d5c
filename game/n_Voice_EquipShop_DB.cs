/*
 * Holds the equipment shop's voice clips, five per VOICE_EQUIP_SHOP_DB entry, in an array that
 * starts with two slots and is filled through serialized data.
 */
using System;
using UnityEngine;

[Serializable]
public class VOICE_EQUIP_SHOP_DB
{
	public AudioClip vo_MayIHelpYou;

	public AudioClip vo_WhatDoYouWant;

	public AudioClip vo_ThankYou;

	public AudioClip vo_WhatDoYouSell;

	public AudioClip vo_SeeYouAgain;
}

[Serializable]
public class n_Voice_EquipShop_DB : MonoBehaviour
{
	public VOICE_EQUIP_SHOP_DB[] voiceEquipShop = new VOICE_EQUIP_SHOP_DB[2];

	public virtual void Main()
	{
	}
}
