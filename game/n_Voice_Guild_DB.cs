/*
 * Holds guild voice clips, seven per VOICE_GUILD_DB entry, in an array that starts with two slots
 * and is filled through serialized data.
 */
using System;
using UnityEngine;

[Serializable]
public class VOICE_GUILD_DB
{
	public AudioClip vo_Hellow;

	public AudioClip vo_WhatWorkDoYouAccept;

	public AudioClip vo_ThisWorkEasy;

	public AudioClip vo_ItsYourselfToWork;

	public AudioClip vo_WhatWorkDoYouReport;

	public AudioClip vo_YourWorkingPerfect;

	public AudioClip vo_SeeYouAgain;
}

[Serializable]
public class n_Voice_Guild_DB : MonoBehaviour
{
	public VOICE_GUILD_DB[] voiceGuild = new VOICE_GUILD_DB[2];

	public virtual void Main()
	{
	}
}
