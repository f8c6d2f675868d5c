/*
 * Holds only public fields and has no methods. The fields are flags for the character-change and
 * load menus, flags for moves between terminal, save, crystal, title and manual, and copies of
 * scene names, spawn numbers, music type and character and model numbers. Setting and reading them
 * is left to other components.
 */
using UnityEngine;
using System;


// ---------------------------------------------------------------------------------
// プレイヤー情報管理クラス
[Serializable]
public class n_CharChange_PlayerManage : MonoBehaviour
{
    // キャラクター選択メニューを開いたか
    public bool charChangeMenu_Open_flg;
    
    // ロードするセーブデータ
    public bool loadMenu_Open_flg;
    
    //---ターミナル入口、セーブ、クリスタル、タイトル管理変数------------------------
    // ターミナル > セーブ > 拠点
    public bool Home_To_Save_flg;
    // 拠点 > クリスタル > セーブ
    public bool Crystal_To_Save_flg;
    // セーブ > タイトル1
    public bool Save_To_Title2nd_flg;
    // 指定のタイトルから操作マニュアルへ飛ぶ
    public bool eachTitle_To_ManualTop_flg;
    
    // 操作マニュアルで再度開くことで、各チュートリアルを起動できるように
    public string[] place_Name_copy = new string[2];
    
    public string scene_Name_copy;
    public int spawn_No_copy;
    
    // シーンで流す音楽の種類
    public SceneName_Type SceneMusic_copy;
    public int SceneField_PlayerSpawn_No_copy;
    
    // クリスタル→セーブ　→　クリスタルで戻ってきた時すぐにワープ非起動
    public bool Crystal_To_Save_Spawn_flg;
    
    // セーブ→タイトルなどで取り出す
    public bool charChange_flg;
    public bool spawnTrigger_flg;
    public int char_No_copy;
    public int model_YousoNo_copy;
    
    // --- 共通で使う変数 ---------------
    
    public int L_spawn_No_copy;
    public string L_sceneChange_Name_copy;

    public string charSeparate_SceneName;


}
