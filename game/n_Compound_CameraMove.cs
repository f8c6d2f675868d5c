/*
 * Orbits this object around circleCenter about circleAxis every frame at circleAngle degrees per
 * second, and RotateAround also turns it; for example, 30 at 60 fps gives 0.5 degrees a frame.
 */
using UnityEngine;

[System.Serializable]
public class n_Compound_CameraMove : MonoBehaviour
{
	//ターゲットを軸に周回を行う（目線も自動的にターゲット指向に移動）
	//★：MainCameraに組み込む
	
	//Evの回転移動を行うオブジェクトのを軸にする(Inspector入力値)
	public Transform target;
	//回転軸の中心座標
    public Vector3 circleCenter = Vector3.zero;
	//回転を行う軸の向き
    public Vector3 circleAxis;
	//Circle移動速度
    public float circleAngle;
	
	public virtual void Update()
    {
			//自身をEv:MainCharacterを中心に半円で回転移動を行う。目線移動等も自動的に、
			//円の中心座標に向き続ける状態でEv中心を中心にして周回を行ったようなカメラ移動になっているはず。
    		transform.RotateAround(circleCenter, circleAxis, circleAngle * Time.deltaTime);
    }//Update
    
	public virtual void Main(){}	    
}//Self Class
