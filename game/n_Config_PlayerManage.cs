/*
 * Holds the BGM, SE and voice volumes shared between n_SystemLoad_Controll, which fills them from
 * saved data, and n_Config_Menu, which reads and updates them.
 */
using UnityEngine;

public class n_Config_PlayerManage : MonoBehaviour {

	public float bgm_SliderValue_copy;
	public float se_SliderValue_copy;
	public float voice_SliderValue_copy;
	
	GameObject config_Controll_cash;
	n_Config_Menu config_Menu_cash;
	
	public virtual void Cash_Method()
	{
		config_Controll_cash = GameObject.FindGameObjectWithTag("Config_Controll");
		config_Menu_cash = (n_Config_Menu) config_Controll_cash.GetComponent(typeof(n_Config_Menu));
		
	}

	public virtual void Start()
	{
		Cash_Method();
		
	}

	public virtual void Main () {
	}
}
