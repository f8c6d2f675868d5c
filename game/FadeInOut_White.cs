/*
 * Covers the screen with a white texture whose alpha moves on each GUI pass. fadeOut_White
 * switches drawing on and raises alpha toward opaque, and fadeIn_White lowers it toward clear,
 * while drawing stays switched on.
 */
using UnityEngine;

[System.Serializable]
public class FadeInOut_White : MonoBehaviour
{

    public float fadeSpeed = 0.5f;                  //画面が切り替わる速さ
    public float drawDepth = -1000;
    public float alpha;
    
    float fadeDir = -1;

    Texture2D textureSelf_White;
    
    public bool whiteFade_flg = false;
    
    //画面切り替わり　初期化
    public virtual void Awake()
    {
        textureSelf_White = new Texture2D(1,1,TextureFormat.ARGB32,false);
        textureSelf_White.SetPixel(0,0, Color.white);
        textureSelf_White.Apply();
    }
    
    public virtual void OnGUI()
    {
    	if(whiteFade_flg == true)
        {
        //alphaの変動　Mathf.clampで0 -- 1の間に値をクランプ 下限alphaが負にならないように
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // With fadeSpeed 0.5 and a deltaTime of 0.02, each pass moves alpha by 0.01.
        alpha = Mathf.Clamp01(alpha);

        //GUIの色透明情報（alpha）に値を入れる(OnGUIで最後に記述した値のみ有効)
        Color guiColor = GUI.color;
        guiColor.a = alpha;
        GUI.color = guiColor;

        // A lower GUI.depth draws on top, so -1000 puts this overlay above other OnGUI scripts.
        GUI.depth = (int)drawDepth;

        GUI.DrawTexture(new Rect(0, 0,Screen.width,Screen.height),textureSelf_White);
        }
    }

    public virtual void fadeIn_White ()
    {
    fadeDir = -1;
    }
    
    public virtual void fadeOut_White ()
    {
    whiteFade_flg = true;
    fadeDir = 1;
    }
    
}
