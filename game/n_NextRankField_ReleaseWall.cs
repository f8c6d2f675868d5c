/*
 * Removes a barrier in Start when the quest rank on the Player_Manage object's quest manager is at
 * least th_QuestRank; e.g. a th_QuestRank of 2 with rank 2 removes it.
 */
using System;
using UnityEngine;

[Serializable]
public class n_NextRankField_ReleaseWall : MonoBehaviour
{
	public GameObject player_Manage_cash;
	
	public n_QuestManage_Player questManage_Player_cash;
	
	public int th_QuestRank = 0;

	public virtual void Start()
	{
		player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
		questManage_Player_cash = (n_QuestManage_Player)player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));

		WallDestroy_Judge();
	}

	public virtual void WallDestroy_Judge()
	{
		if(questManage_Player_cash.quest_RankLv >= th_QuestRank)
		{
			Destroy(gameObject);
		}
	}



	public virtual void Main(){}
}
