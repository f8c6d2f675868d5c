/// <summary>
/// Holds a serializable array of 43 character entries, each pairing an id and a name with a 2D
/// texture.
/// </summary>
[System.Serializable]
public class CHAR2D_TEX
{
    public int char_id;

    public string charName;

    public UnityEngine.Texture2D char2DTex;

    public CHAR2D_TEX()
    {
        this.charName = string.Empty;
    }
}

[System.Serializable]
public class n_Char2DTex_DB : UnityEngine.MonoBehaviour
{
    public CHAR2D_TEX[] char2DTex_DataBase;

    public n_Char2DTex_DB()
    {
        // The array gets a fixed length of 43; its entries are not created here.
        this.char2DTex_DataBase = new CHAR2D_TEX[43];
    }

    public virtual void Main()
    {
    }
}
