/*
 * Loops the legacy GUITexture through the frames array at framePerSecond, wrapping back to the
 * first frame after the last.
 */
using UnityEngine;

[System.Serializable]
public class n_TargetMark_GUITexture : MonoBehaviour {

    public Texture2D[] frames;
    public float framePerSecond = 10.0f;

    public virtual void Update()
    {

        int index = (int)(Time.time * framePerSecond);
        // For example, at 2.35 s and 10 fps the index is 23, and with 8 frames 23 % 8 = 7. An
        // empty array makes % throw DivideByZeroException.
        index = index % frames.Length;
        guiTexture.texture = frames[index];

    }
}
