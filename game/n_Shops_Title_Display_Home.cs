/*
 * Shows a floating NGUI name label for the object it sits on, but only while the player is within
 * th_distance and no shop menu flag is set. The camera-to-player and camera-to-Home_char
 * directions must also point to the same side on the ground plane. Update refreshes the menu flag
 * from n_HomeMenu_Main each frame. It creates the label prefab under the NGUI panel only when no
 * object tagged Label_GuildShop exists. It then repositions that label every frame from the main
 * camera's view into the UI camera's space. Leaving range, facing away or opening a menu removes
 * the label through n_Label_ItemShop.DeleteLabel.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class n_Shops_Title_Display_Home : MonoBehaviour
{
    public Camera mCam;
    public Camera mUICam;
    private Transform thisTransform;
    private Transform camTransform;
    public GameObject lifebar;
    /// <summary>
    /// The label is anchored at offset × labelheight above the transform; with the defaults, that
    /// is 0.6 units straight up.
    /// </summary>
    public Vector3 offset;
    public GameObject panel;
    private GameObject tlife;
    public string[] ename;
    public float labelheight;
    /// <summary>
    /// Radius of the show zone, compared with the player's full 3D distance and drawn as a gizmo
    /// when the object is selected.
    /// </summary>
    public float th_distance;
    /// <summary>
    /// shopMenuMain_copy_flg and equipShopMenuMain_copy_flg block spawning and force deletion. Only
    /// guildMenuMain_copy_flg is refreshed in this file.
    /// </summary>
    public bool shopMenuMain_copy_flg;
    public bool guildMenuMain_copy_flg;
    public bool equipShopMenuMain_copy_flg;
    public GameObject labelObject;
    public GameObject mainCamera_cash;
    private int lang_Set_No_copy;
    public n_Shops_Title_Display_Home()
    {
        this.offset = Vector3.up;
        this.ename = new string[2];
        this.labelheight = 0.6f;
    }

    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        this.lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        this.lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public virtual void Start()
    {
        this.mUICam = (Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
        this.Init_Lang_Set();
        this.guildMenuMain_copy_flg = ((n_HomeMenu_Main)this.GetComponent(typeof(n_HomeMenu_Main))).shopMenuMain_flg;
        this.mainCamera_cash = GameObject.FindGameObjectWithTag("MainCamera");
        this.mCam = (Camera)this.mainCamera_cash.GetComponent(typeof(Camera));
    }

    public virtual void Update()
    {
        // labelObject is looked up before any spawn, so on the frame a label is created it still
        // holds the earlier search result.
        this.labelObject = GameObject.FindGameObjectWithTag("Label_GuildShop");
        this.guildMenuMain_copy_flg = ((n_HomeMenu_Main)this.GetComponent(typeof(n_HomeMenu_Main))).shopMenuMain_flg;
        if (!this.guildMenuMain_copy_flg)
        {
            {
                Vector3 playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
                float distance = Vector3.Distance(playerPosition, this.transform.position);
                // The label logic runs only when the distance is strictly below th_distance; at or
                // beyond it, any existing label is deleted.
                if (!(distance >= this.th_distance))
                {
                    Vector3 cameraPosition = ((Transform)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform))).position;
                    Vector3 toPlayer = ((Transform)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).transform.position - cameraPosition;
                    Vector3 toHomeChar = ((Transform)GameObject.FindGameObjectWithTag("Home_char").GetComponent(typeof(Transform))).transform.position - cameraPosition;
                    // Flattening both vectors makes the test ignore height differences.
                    toPlayer.y = 0f;
                    toHomeChar.y = 0f;
                    // A positive dot means the two flat directions are less than 90° apart. For
                    // example, with the camera at the origin, the player at (0,0,5) and Home_char
                    // at (3,0,4), the dot is 20 and the label is shown. With Home_char at
                    // (0,0,-4), the dot is -20 and the label is deleted.
                    float dot = Vector3.Dot(toPlayer, toHomeChar);
                    if (!(dot <= 0))
                    {
                        // Checking for an existing Label_GuildShop object keeps the prefab from
                        // being instantiated again on every frame.
                        if (!this.shopMenuMain_copy_flg && !this.equipShopMenuMain_copy_flg && !GameObject.FindGameObjectWithTag("Label_GuildShop"))
                        {
                            {
                                this.panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                                this.thisTransform = this.transform;
                                this.tlife = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.lifebar);
                                this.tlife.transform.parent = this.panel.transform;
                                // Assigning parent keeps the world scale, which changes localScale
                                // under a scaled panel. Setting each local axis back to 1 makes
                                // the label take the panel's scale.
                                Vector3 scale = this.tlife.transform.localScale;
                                scale.x = 1f;
                                this.tlife.transform.localScale = scale;
                                scale = this.tlife.transform.localScale;
                                scale.y = 1f;
                                this.tlife.transform.localScale = scale;
                                scale = this.tlife.transform.localScale;
                                scale.z = 1f;
                                this.tlife.transform.localScale = scale;
                                UILabel label = (UILabel)GameObject.FindGameObjectWithTag("Label_GuildShop").GetComponent("UILabel");
                                // The text comes from ename at the current language index, so that
                                // index must be inside ename.
                                label.text = this.ename[this.lang_Set_No_copy];
                            }
                        }
                    }
                    else
                    {
                        if (labelObject)
                        {
                            ((n_Label_ItemShop)labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
                        }
                    }
                    if ((bool)this.tlife)
                    {
                        Vector3 labelPosition;
                        // The anchor point goes to main-camera viewport coordinates, then to
                        // UI-camera world space. z is zeroed so the label stays on the UI plane.
                        labelPosition = this.mCam.WorldToViewportPoint(this.thisTransform.position + this.offset * this.labelheight);
                        labelPosition = this.mUICam.ViewportToWorldPoint(labelPosition);
                        labelPosition.z = 0f;
                        this.tlife.transform.position = labelPosition;
                    }
                }
                else
                {
                    if (this.labelObject)
                    {
                        ((n_Label_ItemShop)this.labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
                    }
                }
            }
        }
        // Whenever any menu flag is set, the label is removed, whatever the distance or direction
        // test gave.
        if (((this.guildMenuMain_copy_flg || this.shopMenuMain_copy_flg) || this.equipShopMenuMain_copy_flg))
        {
            if ((bool)this.labelObject)
            {
                ((n_Label_ItemShop)this.labelObject.GetComponent(typeof(n_Label_ItemShop))).DeleteLabel();
            }
        }
    }

    public virtual void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(this.transform.position, this.th_distance);
    }

    public virtual void Main()
    {
    }
}
