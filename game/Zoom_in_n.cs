/*
 * Right-click toggles a zoom state, and each frame the camera's field of view eases toward zoom or
 * normal.
 */
using UnityEngine;

[System.Serializable]
public class Zoom_in_n : MonoBehaviour {
  public int zoom = 22;
  public int normal = 40;
  public float smooth = 5;
  private bool isZoomed = false;

  void Update() {
    bool aaa=true;
    if(Input.GetMouseButtonDown(1))
      isZoomed = !isZoomed;

    // With t = deltaTime*smooth (about 0.083 at 60 fps), each frame covers that fraction of the
    // remaining gap, so 40 toward 22 first reaches about 38.5.
    if(isZoomed==aaa)
      camera.fieldOfView=Mathf.Lerp(camera.fieldOfView,zoom,Time.deltaTime * smooth);      
    else
      camera.fieldOfView=Mathf.Lerp(camera.fieldOfView,normal,Time.deltaTime * smooth);      
  }
}
