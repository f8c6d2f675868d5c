/*
 * Shows a short-lived popup with two localized messages over a background box, drawn with
 * immediate-mode GUI. Start copies the language index from the Player_Manage-tagged object's
 * n_Language_Controll and schedules the object's destruction, and OnGUI then uses that index every
 * frame to pick each message.
 */
using UnityEngine;

[System.Serializable]
public class n_Quest_Accept_MaxQuantityPopUp : MonoBehaviour {
		/// <summary>
		/// Both message arrays are indexed by lang_Set_No_copy, so the index must be 0 or 1 for
		/// these two-entry arrays or OnGUI throws.
		/// </summary>
		public string[] disp_NotAccept = new string[2];
		public string[] disp_MaxAccept = new string[2];
		public float durationTime = 2.0f;
		public float Gr_x;
		public float Gr_y;
		public float Gr_width;
		public float Gr_height;
		public float BK_x;
		public float BK_y;
		public float BK_width;
		public float BK_height;
		public float text_x;
		public float text_y;	
		public float text_width;
		public float text_height;
		public float text2_x;
		public float text2_y;
		public float text2_width;
		public float text2_height;
		public GUIStyle textStyle;
		public int depth_gui = -10;

		public int lang_Set_No_copy;
				
		/// <summary>
		/// Sets the index directly, without reading it from the Player_Manage object as
		/// Init_Lang_Set does.
		/// </summary>
		public virtual void Language_Set_No_Change (int lang_Set_No) {
			lang_Set_No_copy = lang_Set_No;
		}
				
		public virtual void Init_Lang_Set () {
			lang_Set_No_copy = (GameObject.FindGameObjectWithTag ("Player_Manage")).GetComponent<n_Language_Controll> ().lang_Set_No;
		}
	
		public virtual void Start () {
			Init_Lang_Set ();
			// With the default 2.0, the popup disappears two seconds after Start.
			Destroy (gameObject, durationTime);
		}
		
		public virtual void OnGUI () {
			GUI.depth = depth_gui;
			// Rects inside the group are offset from its top-left corner.
			GUI.BeginGroup (new Rect (Gr_x, Gr_y, Gr_width, Gr_height));
				GUI.Box (new Rect (BK_x, BK_y, BK_width, BK_height), "");
				GUI.Box (new Rect (BK_x, BK_y, BK_width, BK_height), "");
				GUI.Box (new Rect (BK_x, BK_y, BK_width, BK_height), "");
				GUI.Label (new Rect (text_x, text_y, text_width, text_height), disp_NotAccept[lang_Set_No_copy], textStyle);
				GUI.Label (new Rect (text2_x, text2_y, text2_width, text2_height), disp_MaxAccept[lang_Set_No_copy], textStyle);
			GUI.EndGroup ();
		}	
}
