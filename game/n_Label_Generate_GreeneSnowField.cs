/*
 * Manages a localized name label for this object on the NGUI panel. The label stays while the
 * player is within th_distance and, on the ground plane, less than 90 degrees from this object as
 * seen from the camera; otherwise the object tagged Label_GreeneSnowField is told to delete
 * itself. Start caches the two cameras and the language index, and Update runs both tests every
 * frame. A new label is created from lifebar only when no object has that tag, and a label this
 * component made is then placed above this object every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_GreeneSnowField : MonoBehaviour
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
    /// <summary>
    /// Radius of the show zone, also drawn as a yellow gizmo when this object is selected.
    /// </summary>
    public float th_distance;
    private int lang_Set_No_copy;

    public n_Label_Generate_GreeneSnowField()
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
        var existingLabel = GameObject.FindGameObjectWithTag("Label_GreeneSnowField");
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var distance = Vector3.Distance(playerPosition, transform.position);
        // Example with th_distance 15: a player 20 away removes the label, one 9 away goes on to
        // the direction test.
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
            // Zeroing y on both vectors keeps height differences between camera, player and object
            // out of the test.
            cameraToPlayer.y = 0;
            cameraToTarget.y = 0;
            // Camera-to-player (0,0,5) and camera-to-object (3,0,4) give 20, so the label shows;
            // an object at (0,0,-4) gives -20, so it is removed.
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
                if (!(bool) GameObject.FindGameObjectWithTag("Label_GreeneSnowField"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject) Instantiate(lifebar);
                    // Parenting keeps the world scale by adjusting localScale, so the three steps
                    // below reset localScale to (1,1,1).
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
                    // The search runs right after instantiation, so it succeeds only if the new
                    // instance has this tag and a UILabel.
                    label = (UILabel) GameObject.FindGameObjectWithTag("Label_GreeneSnowField").GetComponent("UILabel");
                    label.text = ename[lang_Set_No_copy];
                }
            }

            // thisTransform is assigned with tlife, so whenever tlife holds a live object, the
            // projection has its source transform.
            if (tlife)
            {
                // The world point offset*labelheight above this object becomes a viewport point (x
                // and y 0..1), which the UI camera turns back into a world point.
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
