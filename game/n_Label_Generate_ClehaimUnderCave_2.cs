/*
 * Displays a name label for this object on the NGUI panel while the player is within th_distance
 * and, seen from above, less than 90 degrees from this object as measured from the camera. Outside
 * those conditions, it has the object tagged Label_ClehaimUnderCave_2 delete itself. Start caches
 * both cameras and the language index, and Update reruns the distance and direction tests every
 * frame. A label is instantiated from lifebar only while no object with that tag exists, and a
 * label this component made is then moved each frame to the screen spot above this object.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_ClehaimUnderCave_2 : MonoBehaviour
{
    public Camera mCam;
    public Camera mUICam;
    private Transform thisTransform;
    private Transform camTransform;
    public GameObject lifebar;
    public Vector3 offset;
    public GameObject panel;
    private GameObject tlife;
    public String[] ename;
    public float labelheight;
    public float th_distance;
    /// <summary>
    /// Captured from n_Language_Controll at Start; Language_Set_No_Change replaces it, and it is
    /// only read when a label is built.
    /// </summary>
    private int lang_Set_No_copy;

    public n_Label_Generate_ClehaimUnderCave_2()
    {
        offset = Vector3.up;
        ename = new String[2];
        labelheight = 0.6F;
    }

    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        lang_Set_No_copy = ((n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public virtual void Start()
    {
        mCam = Camera.main;
        mUICam = (Camera) GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
        Init_Lang_Set();
    }

    public virtual void Update()
    {
        var existingLabel = GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave_2");
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var distance = Vector3.Distance(playerPosition, transform.position);
        // Example with th_distance 8: distance 8 or more removes the label, 7.9 goes on to the
        // direction test.
        if (distance >= th_distance)
        {
            if (existingLabel)
            {
                ((n_Label_ItemShop) existingLabel.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
            }
        }
        else
        {
            var cameraPosition = ((Transform) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
            var cameraToPlayer = ((Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position - cameraPosition;
            var cameraToTarget = transform.position - cameraPosition;
            cameraToPlayer.y = 0;
            cameraToTarget.y = 0;
            // With heights zeroed, the sign shows whether player and object lie within 90 degrees
            // of each other from the camera; player (0,0,5) and object (3,0,4) give 20, object
            // (0,0,-4) gives -20.
            var facing = Vector3.Dot(cameraToPlayer, cameraToTarget);
            UILabel label;
            Vector3 screenPosition;
            if (facing <= 0)
            {
                if (existingLabel)
                {
                    ((n_Label_ItemShop) existingLabel.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
                }
            }
            else
            {
                // Checked again by tag, so after the first frame that creates a label, only the
                // positioning below runs.
                if (!(bool) GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave_2"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject) Instantiate(lifebar);
                    // Parenting keeps the world scale, so the steps below reset localScale to
                    // (1,1,1) one axis at a time.
                    tlife.transform.parent = panel.transform;
                    var unitX = 1;
                    var scaleForX = tlife.transform.localScale;
                    int unitY;
                    Vector3 scaleForY;
                    int unitZ;
                    Vector3 scaleForZ;
                    float appliedX;
                    scaleForX.x = appliedX = unitX;
                    Vector3 resultX;
                    tlife.transform.localScale = resultX = scaleForX;
                    unitY = 1;
                    scaleForY = tlife.transform.localScale;
                    float appliedY;
                    scaleForY.y = appliedY = unitY;
                    Vector3 resultY;
                    tlife.transform.localScale = resultY = scaleForY;
                    unitZ = 1;
                    scaleForZ = tlife.transform.localScale;
                    float appliedZ;
                    scaleForZ.z = appliedZ = unitZ;
                    Vector3 resultZ;
                    tlife.transform.localScale = resultZ = scaleForZ;
                    label = (UILabel) GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave_2").GetComponent("UILabel");
                    // The index must be within ename's length; with the default two entries, only
                    // 0 and 1 are valid.
                    label.text = ename[lang_Set_No_copy];
                }
            }

            if (tlife)
            {
                // Projects a point offset*labelheight above this object into viewport space (0..1
                // on x and y), then maps that point through the UI camera.
                screenPosition = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
                screenPosition = mUICam.ViewportToWorldPoint(screenPosition);
                screenPosition.z = 0;
                tlife.transform.position = screenPosition;
            }
        }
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
