/// <summary>
/// On start, caches the quest component found on the object tagged "Player_Manage" and destroys
/// this object once both doomRiot_flg and vanGuard_flg are set.
/// </summary>
[System.Serializable]
public class n_NextRankField_ReleaseWall_VanGuard_DoomRiot : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player_Manage_cash;
    public n_QuestManage_Player questManage_Player_cash;
    
    public n_NextRankField_ReleaseWall_VanGuard_DoomRiot()
    {
        return;
    }
    
    public virtual void Start()
    {
        this.player_Manage_cash = UnityEngine.GameObject.FindGameObjectWithTag("Player_Manage");
        this.questManage_Player_cash = (n_QuestManage_Player)(object)this.player_Manage_cash.GetComponent(typeof(n_QuestManage_Player));
        // Runs only here, so flags set after Start leave the object in place.
        this.WallDestroy_Judge();
        return;
    }

    public virtual void WallDestroy_Judge()
    {
        // The conditional acts as a logical AND: both flags must be true.
        if ((this.questManage_Player_cash.doomRiot_flg ? this.questManage_Player_cash.vanGuard_flg : false))
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }

        return;
    }

    public virtual void Main()
    {
        return;
    }
}
