using UnityEngine;

/// <summary>
/// The on-screen joystick (tag SingleJoystick). While a touch (mouse button 0) that began on its
/// GUITexture is held, position is the stick's value, -1 to 1 on each axis from the texture's
/// centre; the player controllers add it to the Horizontal/Vertical axes. It reads nothing while
/// a shop or guild menu has set its _copy_flg or while its GUITexture is hidden.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Vector2 position;
	public bool shopGuildMenu_copy_flg;
	public bool shopEquipMenu_copy_flg;
	public bool shopItemMenu_copy_flg;

	private GUITexture guiTexture_cash;
	private bool touch_flg;

	public virtual void Awake () {
		guiTexture_cash = (GUITexture)GetComponent(typeof(GUITexture));
	}

	public virtual void Update () {
		if(shopGuildMenu_copy_flg || shopEquipMenu_copy_flg || shopItemMenu_copy_flg || !guiTexture_cash.enabled || !Input.GetMouseButton(0)){
			touch_flg = false;
			position = Vector2.zero;
			return;
		}
		if(Input.GetMouseButtonDown(0)) touch_flg = guiTexture_cash.HitTest(Input.mousePosition);
		if(touch_flg){
			Rect r = guiTexture_cash.pixelRect;
			position.x = Mathf.Clamp((Input.mousePosition.x - r.x - r.width * 0.5f) / (r.width * 0.5f), -1f, 1f);
			position.y = Mathf.Clamp((Input.mousePosition.y - r.y - r.height * 0.5f) / (r.height * 0.5f), -1f, 1f);
		}
	}
}
