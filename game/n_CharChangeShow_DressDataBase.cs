/*
 * Holds per-character display data as Inspector-serialized arrays. Each SHOW_CHAR entry pairs an
 * ID and a CharType with six model slots and eight animation clip slots. The MonoBehaviour exposes
 * five such entries for other code to index.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// キャラ情報DB
[Serializable()]
public class SHOW_CHAR
{
    public SHOW_CHAR()
    {
        modelDress = new GameObject[6];
        showAnimation = new AnimationClip[8];
    }
    
    // ID
    public int show_ID;
    
    // キャラの正当どうかを判別
    public CharType charType;
    
    // ダメージを受けた時のアプリパレル変更用に、各キャラごとのモデルを複数分もっておく。 
    public GameObject[] modelDress;
    
    // モデルのアニメーション件数分
    public AnimationClip[] showAnimation;
    
}

// ---------------------------------------------------------------------------------
// キャラクター情報DB
[Serializable]
public class n_CharChangeShow_DressDataBase : MonoBehaviour
{
    public SHOW_CHAR[] showChar_DataBase;
    
    public n_CharChangeShow_DressDataBase()
    {
        showChar_DataBase = new SHOW_CHAR[5];
    }
	
}
