/*
 * Shows an NGUI life bar with the boss's name when the player is within th_distance and on the
 * same side of the camera as the boss. The bar is created from the lifebar prefab under the
 * NGUI_Panel object when first needed. Each frame it is placed over the boss and its slider shows
 * health over max health. It is removed through n_Enemy_LifeBar_Name_Delete when the player leaves
 * range, moves to the other side, or health reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class n_Enemy_LifeBar_Name_Boss1 : MonoBehaviour
{
    public n_Enemy_LifeBar_Name_Boss1()
    {
        offset = Vector3.up;
        // Names indexed by the language number, so that number must stay below the array length.
        ename = new string[2];
        labelheight = 0.6f;
        th_distance = 70;
    }

    public Camera mCam;
    public Camera mUICam;
    private Transform thisTransform;
    private Transform camTransform;
    public GameObject lifebar;
    public Vector3 offset;
    public GameObject panel;
    private GameObject tlife;
    public float enemylife;
    public float enemylife_max;
    public string[] ename;
    public float labelheight;
    public float th_distance;
    public bool display_ON_NGUI_flg;
    private int lang_Set_No_copy;

    public void Language_Set_No_Change(int lang_Set_No)
    {
        // Only affects the label of a bar created after this call.
        lang_Set_No_copy = lang_Set_No;
    }

    public void  Init_Lang_Set()
    {
        lang_Set_No_copy = ((n_Language_Controll) GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public void Start()
    {
        mCam = Camera.main;
        mUICam = (Camera) GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera));
        Init_Lang_Set();
        // Read once, so later changes to maxHealth do not rescale the slider.
        enemylife_max = ((Status_Boss1) GetComponent(typeof(Status_Boss1))).maxHealth;
    }

    public void Update()
    {
        enemylife = ((Status_Boss1) GetComponent(typeof(Status_Boss1))).health;
        var player_Pos = GameObject.FindGameObjectWithTag("Player").transform.position;
        var playerDistance = Vector3.Distance(player_Pos, transform.position);
        if (playerDistance < th_distance)
        {
            Transform other = (Transform) GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Transform));
            Vector3 lhs = ((Transform) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(Transform))).position - other.position;
            Vector3 rhs = transform.position - other.position;
            lhs.y = 0.0f;
            rhs.y = 0.0f;
            // A positive dot product means the directions from the camera to the player and to the
            // boss are under 90° apart on the ground plane.
            float dot = Vector3.Dot(lhs, rhs);
            if (dot > 0)
            {
                if (!display_ON_NGUI_flg)
                {
                    // The flag stops a new bar from being created every frame while one is shown.
                    display_ON_NGUI_flg = true;
                    panel = GameObject.FindGameObjectWithTag("NGUI_Panel");
                    this.thisTransform = this.transform;
                    this.tlife = (GameObject) Object.Instantiate(this.lifebar);
                    this.tlife.transform.parent = this.panel.transform;
                    this.tlife.transform.localScale = new Vector3(1, 1, 1);
                    UILabel label = (UILabel) this.tlife.transform.Find("Label").GetComponent("UILabel");
                    label.text = this.ename[this.lang_Set_No_copy];
                }
            }
            else if (tlife)
            {
                ((n_Enemy_LifeBar_Name_Delete) this.tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
                display_ON_NGUI_flg = false;
            }

            if (tlife)
            {
                // Projects the boss through the main camera into viewport space, then into the UI
                // camera's world space. z is cleared to keep the bar on the UI plane.
                var position = this.mCam.WorldToViewportPoint(this.thisTransform.position + this.offset * this.labelheight);
                position = mUICam.ViewportToWorldPoint(position);
                position.z = 0.0f;
                this.tlife.transform.position = position;
                var slider = (UISlider) this.tlife.transform.Find("Progress Bar").GetComponent("UISlider");
                // Example: health 40 of 100 fills the slider to 0.4.
                slider.sliderValue = this.enemylife / this.enemylife_max;
                if (!(enemylife > 0)) ((n_Enemy_LifeBar_Name_Delete) this.tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
            }
        }
        else if (tlife)
        {
            ((n_Enemy_LifeBar_Name_Delete) this.tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
            display_ON_NGUI_flg = false;
        }
    }

    public void NGUI_Delete()
    {
        if (this.tlife) ((n_Enemy_LifeBar_Name_Delete) this.tlife.GetComponent(typeof(n_Enemy_LifeBar_Name_Delete))).DeleteNGUI();
    }

    public void OnDrawGizmosSelected()
    {
        // Draws the display range in the editor when the object is selected.
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, th_distance);
    }
}
