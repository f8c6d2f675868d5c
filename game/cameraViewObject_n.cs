/*
 * Mouse drags orbit the object around the world's vertical axis and move it up or down, except
 * while the cursor is over a GUITexture under guiObject. Drag input builds up in rotationVelocity,
 * which is applied every frame and then decays, so motion coasts briefly after release.
 */
using UnityEngine;

[System.Serializable]
public class cameraViewObject_n : MonoBehaviour {

	public GameObject guiObject;
	
	private Vector2 rotationVelocity;

	void Start() {
	}
	

    void Update() {
		bool guiFlag = false;
        // GUIボタンの上にマウスがあれば、視点の移動はしない
		if (guiObject != null) {
            // GUIボタンを探す
		    GUITexture[] aaa=guiObject.GetComponentsInChildren<GUITexture>();
		    // ボタンが見つかったら、
		    for(int i=0;i<aaa.Length;i++) {
				// One hit among the children is enough to block dragging for this frame.
				if(aaa[i].HitTest(Input.mousePosition))
					guiFlag = true;
		    }
		}
		
		// 視点の移動
		if (!guiFlag) {
			if((Input.GetMouseButton(0)) || (Input.GetMouseButton(1))) {
				// Raising to the power 1.5 while keeping the sign makes fast drags turn more than
				// slow ones: an axis value of 4 adds 8 degrees, 0.25 adds only 0.125.
				rotationVelocity.x += Mathf.Pow(Mathf.Abs(Input.GetAxis("Mouse X")), 1.5f) * Mathf.Sign(Input.GetAxis("Mouse X"));
				rotationVelocity.y -= Input.GetAxis("Mouse Y") * 0.04f;
			}
		}

		Vector3 pos = transform.position;
		pos.y = (transform.position.y + rotationVelocity.y);
		transform.position = pos;

		// 各キーの回転
		transform.RotateAround(Vector3.zero, Vector3.up, rotationVelocity.x);

		// Decay toward zero; at 60 fps about a sixth is lost per frame, and Lerp clamps t at 1, so
		// frames longer than 0.1 s stop motion at once.
		rotationVelocity = Vector2.Lerp(rotationVelocity, Vector2.zero, Time.deltaTime * 10f);
				
		pos = transform.position;
		// Height stays within 0..5 after the move, and the camera is always re-aimed at (0,1,0)
		// afterwards.
		pos.y = Mathf.Clamp(transform.position.y, 0, 5);
		transform.position = pos;
		transform.LookAt(new Vector3(0,1,0));
}


}
