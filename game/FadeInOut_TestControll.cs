/*
 * Holding Attack_SW fades the camera out and plays music_Erut; holding Attack_MG fades it in and
 * plays music_Sora3, both on the Player_Manage audio source.
 */
using UnityEngine;

[System.Serializable] 
public class FadeInOut_TestControll : MonoBehaviour
{
	public AudioClip music_Erut;
	public AudioClip music_Sora3;
	
	public virtual  void Update()
	{
		AudioSource audio_cash = (AudioSource)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(AudioSource));
		
		if(Input.GetButton("Attack_SW"))
		{
		Camera.main.SendMessage ("fadeOut");
		
		audio_cash.clip = music_Erut;
		// GetButton is true on every frame the button is held, so Play restarts the clip on each
		// of those frames.
		audio_cash.audio.Play();
		
		}
		
		
		
		if(Input.GetButton("Attack_MG"))
		{
		Camera.main.SendMessage ("fadeIn");
		
		audio_cash.clip = music_Sora3;
		audio_cash.audio.Play();
		
		}
	}
}
