/*
 * Keeps a label made from label_Prefab positioned over this object in NGUI space. Start finds the
 * world and UI cameras by tag, and the first Update instantiates the label under the NGUI_Panel
 * object with unit scale. Every frame the label is then placed by mapping a point above the object
 * from the world camera's viewport into the UI camera's world.
 */
using System;
using UnityEngine;
[Serializable]
public class n_Quest_RankUp_PopUp_NGUI : MonoBehaviour
{
    public Camera mCam;
    public Camera mUICam;
    private Transform thisTransform;
    private Transform camTransform;
    public GameObject panel;
    public GameObject label_Prefab;
    private GameObject tlabel;
    public bool popUpGenerate_flg;
    public float labelheight = 0.6f;
    public float popUp_rate = 0x00;
    public Vector3 offset = Vector3.up;
    public void Start()
    {
        mCam = ((Camera)GameObject.FindGameObjectWithTag("Guild_female_Camera").GetComponent(typeof(Camera)));
        mUICam = ((Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera)));
    }

    public void Update()
    {
        if(popUpGenerate_flg is false)
        {
            popUpGenerate_flg = true;
            panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
            thisTransform = transform;
            tlabel = ((GameObject)Instantiate(label_Prefab));
            tlabel.transform.parent = panel.transform;
            Vector3 scale = tlabel.transform.localScale;
            scale.x = 1;
            tlabel.transform.localScale = scale;
            scale = tlabel.transform.localScale;
            scale.y = 1;
            tlabel.transform.localScale = scale;
            scale = tlabel.transform.localScale;
            scale.z = 1;
            tlabel.transform.localScale = scale;
        }

        if(tlabel)
        {
            // labelheight grows by popUp_rate every frame, so the label rises at a
            // frame-rate-dependent speed; at the default rate of 0 it stays put.
            labelheight = labelheight + popUp_rate;
            Vector3 pos = mCam.WorldToViewportPoint(thisTransform.position + (offset * labelheight));
            pos = mUICam.ViewportToWorldPoint(pos);
            // Depth is zeroed, and the label is then lifted 0.02 world units above the projected
            // point.
            pos.z = 0;
            tlabel.transform.position = pos;
            Vector3 raised = tlabel.transform.position;
            raised.y = raised.y + 0.02f;
            tlabel.transform.position = raised;
        }

    }

}
