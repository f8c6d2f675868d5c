/*
 * Awards a defeated enemy's rewards. GetExp spawns a popup, gives expGain to the player's status
 * and gives mysticExpGain to the current mystic. Add_QAEnemyProgress counts the kill toward a
 * matching accepted quest. Start must run first, because both methods use references it caches.
 */
using UnityEngine;
  
[System.Serializable]
public class n_GainEXP : MonoBehaviour  
{
  public int expGain = 30;
  
  public int mysticExpGain = 2;
  
  public GameObject playerManage;
  public GameObject player_Manage_cash;
  public n_QuestManage_Player questManage_Player_cash;
  
  public Status status_cash;
  
  public GameObject exp_PopUp_1st_Prefab; //獲得EXPのPopup
  
  //enemy用です
  public virtual  void Start()
  {
   
	  // playerManage is looked up only if it was not assigned on the component, while
	  // player_Manage_cash is always looked up.
	  if(!playerManage){
			playerManage = GameObject.FindGameObjectWithTag("Player_Manage");
	  }
	  
	  player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
	  questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
	  
	  status_cash = (Status)GetComponent(typeof(Status));
	  
  }
  //EXPを獲得するとき
  public virtual void GetExp()
  {
  	
	GameObject exp_PopUp_1st_cash;
	exp_PopUp_1st_cash = (GameObject)Instantiate(exp_PopUp_1st_Prefab, transform.position, transform.rotation);
	((n_Exp_PopUp)exp_PopUp_1st_cash.GetComponent(typeof(n_Exp_PopUp))).expValue = expGain;
	((n_Exp_PopUp)exp_PopUp_1st_cash.GetComponent(typeof(n_Exp_PopUp))).mExpValue = mysticExpGain;
	
	n_Player_Status_Manage playerStatus = (n_Player_Status_Manage)playerManage.GetComponent(typeof(n_Player_Status_Manage));
	playerStatus.gainEXP(expGain);
    
    int curn = ((n_MysticSystem)player_Manage_cash.GetComponent(typeof(n_MysticSystem))).currentMystic_id;
    
    ((n_MysticSystem)player_Manage_cash.GetComponent(typeof(n_MysticSystem))).GainMysticExp(mysticExpGain, curn);
  }
  
  public virtual void Add_QAEnemyProgress()
  {
  	// A questBattle_ID of 0 or less means no quest; only the first accepted slot with a matching
  	// id has its parallel progress entry raised by one.
  	if(status_cash.questBattle_ID > 0){
  		for(int i=0; i<questManage_Player_cash.cuQuestAccept.Length; i++){
  			if(questManage_Player_cash.cuQuestAccept[i] == status_cash.questBattle_ID){
  				questManage_Player_cash.cuQuestProgress[i] = questManage_Player_cash.cuQuestProgress[i] + 1;
  				break;
  			}
  		}
  	}
  }
}
