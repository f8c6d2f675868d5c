/*
 * Shows one texture from a page array and cycles through it with a Next button. Test_PageDisp
 * keeps the array and count only on its first call and ignores later calls. OnGUI draws nothing
 * until that first call.
 */
using System;
using UnityEngine;

[Serializable]
public class Test_Array : MonoBehaviour
{
	public virtual void Start()
	{
		page_No = 0;
	}

	public virtual void ArrayProcess(Texture2D[] ArrSt)
	{
		copy_tex = ArrSt;
	}

	public virtual void Test_PageDisp(Texture2D[] pict_copy, int pageCount_copy)
	{
		if (!pict_flg)
		{
			pict_flg = true;
			pageCount = pageCount_copy;
			pageArray = pict_copy;
		}
	}

	public virtual void OnGUI()
	{
		if (pict_flg)
		{
			GUI.DrawTexture(new Rect(600f, 100f, 100f, 100f), pageArray[page_No]);
			if (GUI.Button(new Rect(200f, 380f, 200f, 80f), "Next"))
			{
				// With pageCount 6, page_No steps from 0 to 5, and the press after 5 wraps it back
				// to 0.
				if (page_No < pageCount - 1)
				{
					page_No++;
				}
				else
				{
					page_No = 0;
				}
			}
		}
	}

	public virtual void Main()
	{
	}

	public int Ar_No;
	public Texture2D[] src_tex;
	public Texture2D[] src_tex2;
	public Texture2D[] copy_tex;
	public int page_No;
	public bool pict_flg;
	public int pageCount;
	public Texture2D[] pageArray;
}
