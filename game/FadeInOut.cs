using UnityEngine;

/// <summary>
/// Full-screen black overlay drawn in OnGUI while blackFade_flg is set. The black counterpart of
/// FadeInOut_White; Camera.main.SendMessage("fadeIn"/"fadeOut") reaches it on the main camera.
/// </summary>
[System.Serializable]
public class FadeInOut : MonoBehaviour
{

    public float fadeSpeed = 0.5f;                  //画面が切り替わる速さ
    public float drawDepth = -1000;
    public float alpha;
    
    float fadeDir = -1;

    Texture2D textureSelf_Black;
    
    public bool blackFade_flg = false;
    
    //画面切り替わり　初期化
    public virtual void Awake()
    {
        textureSelf_Black = new Texture2D(1,1,TextureFormat.ARGB32,false);
        textureSelf_Black.SetPixel(0,0, Color.black);
        textureSelf_Black.Apply();
    }
    
    public virtual void OnGUI()
    {
    	if(blackFade_flg == true)
        {
        //alphaの変動　Mathf.clampで0 -- 1の間に値をクランプ 下限alphaが負にならないように
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // With fadeSpeed 0.5, going from clear to fully black takes 2 seconds.
        alpha = Mathf.Clamp01(alpha);

        //GUIの色透明情報（alpha）に値を入れる(OnGUIで最後に記述した値のみ有効)
        Color guiColor = GUI.color;
        guiColor.a = alpha;
        GUI.color = guiColor;

        // Lower depth draws on top, so -1000 places the overlay above other GUI.
        GUI.depth = (int)drawDepth;

        GUI.DrawTexture(new Rect(0, 0,Screen.width,Screen.height),textureSelf_Black);
        }
    }

    public virtual void fadeIn ()
    {
    // The flag stays set, so after fading in the overlay keeps drawing at alpha 0 until the
    // caller clears blackFade_flg.
    fadeDir = -1;
    }
    
    public virtual void fadeOut ()
    {
    blackFade_flg = true;
    fadeDir = 1;
    }
    
}
