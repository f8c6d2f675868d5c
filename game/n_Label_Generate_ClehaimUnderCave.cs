/*
 * Shows a name label for this object on the NGUI panel only while the player is inside a ring
 * around it and, seen from above, lies less than 90 degrees from this object as measured from the
 * camera. Start caches the scene and UI cameras and the language index. Each Update measures the
 * player's distance and the direction to the player. Depending on the result, it either asks the
 * object tagged Label_ClehaimUnderCave to delete itself, or creates a label from lifebar and pins
 * it above this object. While any object with that tag exists, no second label is made.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_ClehaimUnderCave : MonoBehaviour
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
    /// Inner radius: a player closer than this also loses the label, so it shows only for
    /// th2_distance &lt;= distance &lt; th_distance.
    /// </summary>
    public float th_distance;
    public float th2_distance;
    private int lang_Set_No_copy;

    public n_Label_Generate_ClehaimUnderCave()
    {
        offset = Vector3.up;
        ename = new String[2];
        labelheight = 0.6F;
    }

    /// <summary>
    /// Only stores the index; text is written at creation, so a label already on screen keeps its
    /// old language until it is recreated.
    /// </summary>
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
        var existingLabel = GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave");
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var distance = Vector3.Distance(playerPosition, transform.position);
        // Example with th2_distance 3 and th_distance 10: distance 2 hides here, 5 reaches the
        // display branch, and 10 or more hides below. If th2_distance is not smaller than
        // th_distance, no distance ever shows the label.
        if (distance < th2_distance)
        {
            if (existingLabel)
            {
                ((n_Label_ItemShop) existingLabel.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
            }
        }
        else if (distance >= th_distance)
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
            // Both directions have y zeroed, so only the ground plane counts. Relative to the
            // camera, player (0,0,5) and object (3,0,4) give 20 and show; object (0,0,-4) gives
            // -20 and hides.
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
                if (!(bool) GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject) Instantiate(lifebar);
                    // Setting the parent keeps the world scale by changing localScale, so the
                    // three steps below set each localScale axis back to 1.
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
                    // No tagged object existed just before, so this lookup works only if the new
                    // instance carries this tag and a UILabel.
                    label = (UILabel) GameObject.FindGameObjectWithTag("Label_ClehaimUnderCave").GetComponent("UILabel");
                    label.text = ename[lang_Set_No_copy];
                }
            }

            // tlife is set in the same branch as thisTransform, so once tlife holds a live object,
            // thisTransform is ready for the projection.
            if (tlife)
            {
                // Takes a point offset*labelheight above this object into viewport space (x and y
                // 0..1, z depth), then back out through the UI camera; z is then zeroed.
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
        Gizmos.color = Color.blue;
        Gizmos.DrawWireSphere(transform.position, th2_distance);
    }

    public virtual void Main()
    {
    }
}
