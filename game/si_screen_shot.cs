/*
 * Saves a PNG of the whole screen when key_screenshot is pressed. Update starts the save_screen
 * coroutine, which waits for the frame to finish, copies the screen into a temporary texture,
 * encodes it and writes the bytes to SavedScreen.png in the folder above Application.dataPath.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class si_screen_shot : MonoBehaviour {
  /* =======================================================================================
   *      str_path : PNGファイルのフルパス名
   *      save_screen() : 処理関数
   *          WaitForEndOfFrame() : フレームレンダリング終了まで待機
   * ======================================================================================= */

  // スクリーンショットを撮るキー
  public KeyCode key_screenshot = KeyCode.Print;

  void Update() {
    if(Input.GetKeyDown(key_screenshot))
      StartCoroutine(save_screen());
  }

  // 画面表示終了時のコールバック
  public IEnumerator save_screen() {
    // ReadPixels must run after rendering ends, otherwise the copied buffer may hold an incomplete
    // frame.
    yield return new WaitForEndOfFrame();
    int width  = Screen.width;
    int height = Screen.height;
    // Texture matches the current screen size, without mipmaps or alpha.
    Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
    tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
    tex.Apply();

    byte[] bytes = tex.EncodeToPNG();
    // The texture is only needed for encoding, so it is destroyed as soon as the bytes exist.
    Destroy(tex);

    //PNGファイルでスクリーンショットを保存
    string str_path = Application.dataPath + "/../SavedScreen.png";
    // FileMode.Create overwrites any earlier file, so only the latest screenshot is kept.
    FileStream fs = new FileStream(str_path, FileMode.Create);
    BinaryWriter w = new BinaryWriter(fs);
    w.Write(bytes);
    w.Close();
    fs.Close();
  }
}
