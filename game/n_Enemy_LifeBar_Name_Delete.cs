/// <summary>
/// Destroys its own GameObject when DeleteNGUI is called; Main does nothing.
/// </summary>
[System.Serializable]
public class n_Enemy_LifeBar_Name_Delete : UnityEngine.MonoBehaviour
{

	public n_Enemy_LifeBar_Name_Delete () {}

	public virtual void DeleteNGUI ()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main ()
	{
	}

}
