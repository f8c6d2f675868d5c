/*
 * Shows tutorial page 3-2 once, when the player enters this trigger on the way to the guild. Start
 * finds the flag holder and the controller tagged Tutorial_Controll, and OnTriggerEnter asks that
 * controller for the page.
 */
using UnityEngine;

public class n_Tutorial_Controll_3rd_2 : MonoBehaviour {

	public GameObject player_Manage_cash;
	public n_Tutorial_PlayerManage tutorial_PlayerManage_cash;
	public GameObject tutorial_Controll_2nd_1_3rd_12_4th_Prefab;
	public n_Tutorial_Controll_2nd_1_3rd_12_4th tutorial_Controll_2nd_1_3rd_12_4th_cash;


	void Start () {
		player_Manage_cash = GameObject.FindGameObjectWithTag ("Player_Manage");
		tutorial_PlayerManage_cash = (n_Tutorial_PlayerManage)player_Manage_cash.GetComponent (typeof(n_Tutorial_PlayerManage));

		tutorial_Controll_2nd_1_3rd_12_4th_Prefab = GameObject.FindGameObjectWithTag ("Tutorial_Controll");
		tutorial_Controll_2nd_1_3rd_12_4th_cash =
			(n_Tutorial_Controll_2nd_1_3rd_12_4th)tutorial_Controll_2nd_1_3rd_12_4th_Prefab.GetComponent (typeof(n_Tutorial_Controll_2nd_1_3rd_12_4th));

		// With both flags clear this trigger has nothing left to show. The page 3 database object,
		// found here by tag and not cached, is destroyed, and so is this trigger object.
		if (!tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg 
			&& !tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg) {
			((n_DestroyGameObgect)GameObject.FindGameObjectWithTag ("Tutorial_Page_3_DB")
				.GetComponent (typeof(n_DestroyGameObgect))).DestroyGameObject ();
			Destroy (this.gameObject);
		}	

	}
		

	void OnTriggerEnter(Collider other){
		bool CST_TRU = true;

		if (other.tag == "Player") {
			if (!tutorial_PlayerManage_cash.tuto_3rd_1_firstHomeArea_Exit_flg
				&& tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg == CST_TRU) {
				// The flag is cleared before the page is shown, so later entries by the player do
				// nothing.
				tutorial_PlayerManage_cash.tuto_3rd_2_middleWay_Guild_flg = false;
				tutorial_Controll_2nd_1_3rd_12_4th_cash.Tuto_3rd_2 ();
			}				
		}
	}

	void Main () {
	
	}
	
}
