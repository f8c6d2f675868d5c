/*
 * Holds a public tutorial counter that each Tutorial_Count_UP call raises by one, with no cap or
 * reset.
 */
using UnityEngine;



[System.Serializable]

public class
n_Tutorial_Controll_Cnt : MonoBehaviour
{
    public int	tutorial_Count;

    
    
    public virtual
    void
    Tutorial_Count_UP()	// 名前とか関係なく増えていくだけ
    {
        tutorial_Count++;
    }



	public virtual
	void
	Main()
	{}
}
