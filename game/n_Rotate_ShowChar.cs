/*
 * Spins this object while rotate_flg is set. Awake overrides both the constructor values and the
 * Inspector values with a downward axis at 20 degrees per second, so a quarter turn takes 4.5
 * seconds.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// シーンの回転するオブジェクト
[Serializable]
public class n_Rotate_ShowChar : MonoBehaviour
{
    public n_Rotate_ShowChar()
    {
        axis = Vector3.up;
        rotateSpeed = 10.0f;
    }
    
    public virtual void Awake()
	{
		axis = Vector3.down;
		rotateSpeed = 20;
	}
	
	public virtual void Update()
    {
        if (rotate_flg)	transform.Rotate(axis * rotateSpeed * Time.deltaTime);
    }
    
    public Vector3 axis;
    public float rotateSpeed;
    public bool rotate_flg;
}
