/// <summary>
/// Holds four music clips for a field boss fight: the battle, pre-win, win and lose tracks.
/// </summary>
[System.Serializable]
public class n_BGM_Ready_FieldBoss_DB : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip bgm_BossBattle;

    public UnityEngine.AudioClip bgm_Pre_BossWin;

    public UnityEngine.AudioClip bgm_BossWin;

    public UnityEngine.AudioClip bgm_BossLose;

    public n_BGM_Ready_FieldBoss_DB()
    {
    }

    public virtual void Main()
    {
    }
}
