/*
 * Draws the assigned texture as an 80-pixel square at (780,540) each GUI pass, or logs an error if
 * unset.
 */
using UnityEngine;

[System.Serializable]
public class Mark_n:MonoBehaviour {
	public Texture aTexture;

    void OnGUI(){
        if(!aTexture)
            Debug.LogError("Assign a Texture in the inspector.");

        else
            GUI.DrawTexture(new Rect(780,540,80,80),aTexture);
    }
}
