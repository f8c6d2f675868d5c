/*
 * Keeps a localized name label above this object on the NGUI panel, but only while the player is
 * nearer than th_distance and, from the camera's horizontal view, less than 90 degrees away from
 * this object. Start gathers the scene camera, the NGUI camera and the language index. Each Update
 * either has the object tagged Label_EquipShop_Entrance delete itself, or creates one from lifebar
 * when none exists. Creation is skipped while any object with that tag exists. After creation, the
 * label this component made is repositioned every frame by projecting through both cameras.
 */
using System;
using UnityEngine;

[Serializable]
public class n_Label_Generate_EquipShop : MonoBehaviour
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

    public n_Label_Generate_EquipShop()
    {
        offset = Vector3.up;
        // Two slots by default, one per language index 0 and 1; the inspector may resize it.
        ename = new String[2];
        labelheight = 0.6F;
    }

    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        // Needs an object tagged Player_Manage with n_Language_Controll; if none is found, member
        // access on the null result throws.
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
        var existingLabel = GameObject.FindGameObjectWithTag("Label_EquipShop_Entrance");
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var distance = Vector3.Distance(playerPosition, transform.position);
        // Example with th_distance 6: a player 6.5 away removes the label, 5 away goes on to the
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
            // Heights are dropped first, so only ground directions count: camera-to-player (0,0,5)
            // and camera-to-object (3,0,4) give 20 and show; (0,0,-4) gives -20 and hides.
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
                if (!(bool) GameObject.FindGameObjectWithTag("Label_EquipShop_Entrance"))
                {
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    thisTransform = transform;
                    tlife = (GameObject) Instantiate(lifebar);
                    // The new parent keeps world scale by changing localScale, which the next
                    // three steps set back to 1 on x, y and z.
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
                    // This lookup depends on the fresh instance carrying this tag and a UILabel,
                    // since none existed a moment earlier.
                    label = (UILabel) GameObject.FindGameObjectWithTag("Label_EquipShop_Entrance").GetComponent("UILabel");
                    label.text = ename[lang_Set_No_copy];
                }
            }

            // tlife tests false until this component has made a label and after that object is
            // destroyed, so positioning only moves a live label.
            if (tlife)
            {
                screenPosition = mCam.WorldToViewportPoint(thisTransform.position + offset * labelheight);
                screenPosition = mUICam.ViewportToWorldPoint(screenPosition);
                // Zeroing z puts the label at world depth 0 rather than the depth carried over
                // from the viewport point.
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
