/// <summary>
/// Holds one background music clip, assigned in the inspector.
/// </summary>
[System.Serializable]
public class n_BGM_Ready_DB : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip bgm_Data;

    public n_BGM_Ready_DB()
    {
    }

    public virtual void Main()
    {
    }
}
