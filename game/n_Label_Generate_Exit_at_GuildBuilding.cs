/*
 * Puts a name label above this object on the NGUI panel while the player is within th_distance
 * and, seen from above, less than 90 degrees from this object as measured from the camera;
 * otherwise it asks the object tagged Label_Exit to delete itself. Start looks up the cameras and
 * the language index, and Update repeats the distance and direction checks every frame. Only one
 * tagged label is created from lifebar at a time, and the one this component made follows this
 * object on screen each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_Exit_at_GuildBuilding : MonoBehaviour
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
    private int lang_Set_No_copy;

    public n_Label_Generate_Exit_at_GuildBuilding()
    {
        offset = Vector3.up;
        ename = new String[2];
        labelheight = 0.6F;
    }

    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        // The new index affects only the next label built; existing label text is not rewritten.
        lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        lang_Set_No_copy = ((n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public virtual void Start()
    {
        // Takes the Camera on the object tagged MainCamera; without one, this throws before the UI
        // camera is found.
        mCam = (Camera) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera));
        mUICam = (Camera) GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
        Init_Lang_Set();
    }

    public virtual void Update()
    {
        var existingLabel = GameObject.FindGameObjectWithTag("Label_Exit");
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var distance = Vector3.Distance(playerPosition, transform.position);
        // Example with th_distance 12: distance 12 deletes the label, since the comparison is >=,
        // while 11 goes on to the direction test.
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
            // Greater than zero when, ignoring height, player and object are less than 90 degrees
            // apart from the camera; (0,0,5) and (3,0,4) give 20, (0,0,-4) gives -20.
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
                if (!(bool) GameObject.FindGameObjectWithTag("Label_Exit"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject) Instantiate(lifebar);
                    // Parenting under the panel keeps world scale by changing localScale, so each
                    // axis of localScale is then set back to 1.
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
                    // Finds the label by tag; since none existed before, this works only if the
                    // new instance carries Label_Exit and a UILabel.
                    label = (UILabel) GameObject.FindGameObjectWithTag("Label_Exit").GetComponent("UILabel");
                    // The index must lie within ename's length; the default length 2 allows 0 and
                    // 1.
                    label.text = ename[lang_Set_No_copy];
                }
            }

            if (tlife)
            {
                // Projects a point offset*labelheight above this object through the scene camera
                // to viewport space, then out through the UI camera.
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
