/*
 * Holds the home menu's voice clips, nineteen per VOICE_HOME_DB entry, for storage, rest,
 * examining, compounding and saving prompts.
 */
using System;
using UnityEngine;

[Serializable]
public class VOICE_HOME_DB
{
	public AudioClip vo_WhatDoYouDo;

	public AudioClip vo_WhoDoYouChange;

	public AudioClip vo_ToCleanItemsBox;

	public AudioClip vo_WhatDoYouDeposit;

	public AudioClip vo_YesKeeping;

	public AudioClip WhatItemsDoYouDraw;

	public AudioClip vo_HereItIs;

	public AudioClip vo_PleaseRest;

	public AudioClip vo_GoodNight;

	public AudioClip vo_GoodMorning;

	public AudioClip vo_WhatDoYouExamine;

	public AudioClip vo_WhatDoYouCompound;

	public AudioClip vo_PleaeSelectCompoundItem;

	public AudioClip vo_AreYouRight;

	public AudioClip vo_LetsCompoundItems;

	public AudioClip vo_ItsFinished;

	public AudioClip vo_MaterialsAreShrtage;

	public AudioClip vo_ToSaveData;

	public AudioClip vo_SeeYouAgain;
}

[Serializable]
public class n_Voice_Home_DB : MonoBehaviour
{
	/// <summary>
	/// Starts with two slots. n_AlternateChar_System_Home only ever assigns 0 or 1 to voiceDB_No
	/// and copies that value to n_HomeMenu_Main.
	/// </summary>
	public VOICE_HOME_DB[] voiceHome = new VOICE_HOME_DB[2];

	public virtual void Main()
	{
	}
}
