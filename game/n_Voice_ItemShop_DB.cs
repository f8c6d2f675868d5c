/*
 * Holds the item shop's five voice clips in one VOICE_ITEM_SHOP_DB field rather than an array, so
 * there is only one set.
 */
using System;
using UnityEngine;

[Serializable]
public class VOICE_ITEM_SHOP_DB
{
	public AudioClip vo_MayIHelpYou;

	public AudioClip vo_WhatDoYouWant;

	public AudioClip vo_ThankYou;

	public AudioClip vo_WhatDoYouSell;

	public AudioClip vo_SeeYouAgain;
}

[Serializable]
public class n_Voice_ItemShop_DB : MonoBehaviour
{
	public VOICE_ITEM_SHOP_DB voiceItemShop;

	public virtual void Main()
	{
	}
}
