/*
 * Spawns a label for a shop and keeps it over the shop on screen. Start instantiates label_Pfb and
 * hands myHP to its n_Label_Controller_Shops. Update projects the shop into screen space, passes
 * that point through the NGUI_MiaShopTitle object, and converts it back to world space with the
 * NGUI_Camera1 camera.
 */
using System;
using UnityEngine;
[Serializable]
public class n_NGUI_Controller_Shops : MonoBehaviour
{
    public GameObject label_Pfb;
    private GameObject labelNameObj;
    public string shopName;
    public int myHP;

    public n_NGUI_Controller_Shops()
    {
        myHP = 1890;
    }

    public virtual void Start()
    {
        labelNameObj = (GameObject)GameObject.Instantiate(label_Pfb, Vector3.zero, Quaternion.identity);
        ((n_Label_Controller_Shops)labelNameObj.GetComponent(typeof(n_Label_Controller_Shops))).SetMyHP(myHP);
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Update()
    {
        Vector3 pos_0;
        //@"ゲージの頭"のローカル座標をスクリーン座標に変換
        pos_0 = Camera.main.WorldToScreenPoint(transform.position);

        int lbNamePos_Z;
        lbNamePos_Z = 1;
        Vector3 pos_001;
        // The shop's screen point, with z forced to 1.
        labelNameObj.transform.localPosition = pos_001 = new Vector3(pos_0.x, pos_0.y, lbNamePos_Z);

        //おまけ:1（名前を3DGUIにする。3番目にいろんなものひっかかるので代入したものを取り出してやらないといけない）
        GameObject.FindGameObjectWithTag("NGUI_MiaShopTitle").transform.position = labelNameObj.transform.localPosition;
        //おまけ:2（名前を3DGUIにする。なんか、Screenからやらないと二つ目に動かした3Dのloldレキチガイなポジってしまう。座標変換必須。）
        labelNameObj.transform.position = ((Camera)GameObject.FindGameObjectWithTag("NGUI_Camera1").GetComponent(typeof(Camera))).ScreenToWorldPoint(GameObject.FindGameObjectWithTag("NGUI_MiaShopTitle").transform.position);
    }
}
