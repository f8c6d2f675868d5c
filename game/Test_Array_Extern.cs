/*
 * Start finds the Test_Array on this object and the object tagged Test_Array_DB. Each press of the
 * test button then hands the database textures to Test_PageDisp.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_Array_Extern : MonoBehaviour
{
	public virtual void Start()
	{
		test_Array_cash = (Test_Array)GetComponent(typeof(Test_Array));
		test_Array_DB_cash = GameObject.FindGameObjectWithTag("Test_Array_DB");
		script_test_Array_DB = (Test_Array_DB)test_Array_DB_cash.GetComponent(typeof(Test_Array_DB));
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(200f, 50f, 200f, 80f), "Test_Tutorial"))
		{
			// The page count is fixed at 6 here, whatever the array's length.
			test_Array_cash.Test_PageDisp(script_test_Array_DB.test_Pict_DB1, 6);
		}
	}

	public virtual void Main()
	{
	}

	public Texture2D[] pict_Data;
	public Test_Array test_Array_cash;
	public GameObject test_Array_DB_cash;
	public Test_Array_DB script_test_Array_DB;
}
