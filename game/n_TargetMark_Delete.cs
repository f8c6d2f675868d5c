/*
 * Removes its whole GameObject when DeleteTargetMark is called; Destroy takes effect at the end of
 * the current frame.
 */
using UnityEngine;

[System.Serializable]
public class n_TargetMark_Delete : MonoBehaviour {

    public virtual void DeleteTargetMark ()
    {

        Destroy(gameObject);
    }
}
