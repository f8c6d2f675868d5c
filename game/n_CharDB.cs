/*
 * Defines a character costume record, CHAR_DB, and a MonoBehaviour that holds six of them in a
 * serialized array. Each record has a name, model, status texture, style name and text, style and
 * front/back types, stat bonuses, and weapon-placement offsets for two poses.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// キャラクター情報
[Serializable()]
public class CHAR_DB
{
    // キャラのID
    public int id;
    // 何番目のコスチュームであるか
    public int selectStyle_flgNo;
    
    /// <summary>
    /// Sets the name strings to empty strings and gives each description field a two-element array.
    /// The arrays are therefore not null on a new record, but their elements start null.
    /// </summary>
    public CHAR_DB()
    {
        charName = "";
        styleName = "";
        styleDescription_1 = new string[2];
        styleDescription_2 = new string[2];
        styleDescription_3 = new string[2];
        styleDescription_4 = new string[2];
        styleDescription_5 = new string[2];
    }
    
    // キャラの名前
    public string charName;
    
    // キャラクターのモデルデータ
    public GameObject charModel;
    
    // ステータス画面表示用のテクスチャ
    public Texture2D charTexture_Status;
    
    // コスチュームの名前(アパレルリバース・シンスDLCなど)
    public string styleName;
    
    // コスチュームの説明文(備考が複数行になる可能性が高いので、要素2の配列にしておく)
    public string[] styleDescription_1;
    public string[] styleDescription_2;
    public string[] styleDescription_3;
    public string[] styleDescription_4;
    public string[] styleDescription_5;
    
    // スタイルの種類(リバース、シンス、DLC)
    public StyleType CharStyleType;
    
    // フロント($)・バック(L)の識別
    public CharType charType;
    
    // 補正ステータス
    public int StyleAdd_Atk;
    public int StyleAdd_Def;
    public int StyleAdd_Matk;
    public int StyleAdd_Mdef;
    public float correctMaxMagicPoint;
    public float coefficientHP;
    
    // 武器持たせる位置用
    public float correctDistance_nor;
    public float correctHeight_nor;
    public float correctDistance_bat;
    public float correctHeight_bat;

}

// ---------------------------------------------------------------------------------
// キャラクター情報DB
[Serializable]
public class n_CharDB : MonoBehaviour
{
    public CHAR_DB[] char_DB;
    
    public n_CharDB()
    {
        // Six slots, each null until filled in the Inspector or by other code.
        char_DB = new CHAR_DB[6];
    }
}
