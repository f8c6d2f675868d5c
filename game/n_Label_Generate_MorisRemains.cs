/*
 * Creates and tracks a name label for this location on the NGUI panel. The label is shown only
 * while the player is closer than th_distance and, seen from the camera across the ground plane,
 * lies in the same general direction as this object; otherwise it is handed to DeleteLabel. Only
 * one label with the tag is kept. Its position is recomputed every frame from this object's
 * position through both cameras.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class n_Label_Generate_MorisRemains : MonoBehaviour
{
    public Camera mCam;
    public Camera mUICam;
    private Transform thisTransform;
    private Transform camTransform;
    public GameObject lifebar;
    public Vector3 offset = Vector3.up;
    public GameObject panel;
    private GameObject tlife;
    /// <summary>
    /// Per-language names; the stored index must fall inside this array, which has 2 entries by
    /// default.
    /// </summary>
    public String[] ename = new String[2];
    public float labelheight = 0.6f;
    public float th_distance;
    private int lang_Set_No_copy;

    public virtual void Language_Set_No_Change(int lang_Set_No) => lang_Set_No_copy = lang_Set_No;

    /// <summary>
    /// Reads the language index once from n_Language_Controll on the object tagged Player_Manage;
    /// later changes arrive through Language_Set_No_Change.
    /// </summary>
    public virtual void Init_Lang_Set() => lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;

    public virtual void Start()
    {
        mCam = Camera.main;
        mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
        Init_Lang_Set();
    }

    public virtual void Update()
    {
        // Looked up once per frame; DeleteLabel on its n_Label_ItemShop component removes the
        // label in both fail branches.
        GameObject label_MorisRemains = GameObject.FindGameObjectWithTag("Label_MorisRemains");
        Vector3 playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        float distance = Vector3.Distance(playerPosition, transform.position);
        if (distance < th_distance)
        {
            Vector3 position = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
            Vector3 lhs = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position - position;
            Vector3 rhs = transform.position - position;
            // Zeroing y compares headings only. For example, with the camera at the origin, player
            // (0,0,5) and spot (3,0,4) give 20, so the label shows; (0,0,-4) gives -20, and it is
            // removed.
            lhs.y = 0;
            rhs.y = 0;
            float dot_Value = Vector3.Dot(lhs, rhs);
            if (0 < dot_Value)
            {
                if (!GameObject.FindGameObjectWithTag("Label_MorisRemains"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject)Instantiate(lifebar);
                    tlife.transform.parent = panel.transform;
                    Vector3 localScale;
                    // Local scale is reset after parenting, because setting the parent keeps the
                    // world scale.
                    localScale = tlife.transform.localScale;
                    localScale.x = 1;
                    tlife.transform.localScale = localScale;
                    localScale = tlife.transform.localScale;
                    localScale.y = 1;
                    tlife.transform.localScale = localScale;
                    localScale = tlife.transform.localScale;
                    localScale.z = 1;
                    tlife.transform.localScale = localScale;
                    UILabel label = (UILabel)GameObject.FindGameObjectWithTag("Label_MorisRemains").GetComponent("UILabel");
                    label.text = ename[lang_Set_No_copy];
                }
            }
            else if (label_MorisRemains) label_MorisRemains.GetComponent<n_Label_ItemShop>().DeleteLabel();
            if (tlife)
            {
                // Projects the point that lies offset times labelheight above the object into the
                // main camera's viewport and places the label there via the UI camera, with z
                // flattened to 0.
                Vector3 v = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
                v = mUICam.ViewportToWorldPoint(v);
                v.z = 0;
                tlife.transform.position = v;
            }
        }
        else if (label_MorisRemains) label_MorisRemains.GetComponent<n_Label_ItemShop>().DeleteLabel();
    }

    public virtual void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, th_distance);
    }

    public virtual void Main()
    {
    }

}
