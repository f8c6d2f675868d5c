/*
 * Swaps the player voice data for a chosen character. Ten pairs of inspector-assigned prefabs are
 * held here, each pair being one attack voice database and one magic voice database. Both
 * selection methods run in the same order. They look up the n_VoiceSystem_Player on the object
 * tagged VoiceSystem_Player, ask any objects tagged AtkVoice_Prefab and MgVoice_Prefab to destroy
 * themselves, then instantiate the chosen pair. Each new instance and its database component are
 * written into that voice system. One method picks the pair by a numeric id and the other by a
 * CharType value.
 */
using System;

using UnityEngine;

[System.Serializable]
public class n_AllPlayer_Voice_DB : MonoBehaviour
{
    // Player DB PreFab대입 ===
    public GameObject Rifia_AtkVoice_Prefab;   // 공격 vo DB
    public GameObject Rifia_MgVoice_Prefab;    // 마법 vo DB

    public GameObject Arwin_AtkVoice_Prefab;   // 공격 vo DB
    public GameObject Arwin_MgVoice_Prefab;    // 마법 vo DB

    public GameObject Yulia_AtkVoice_Prefab;   // 공격 vo DB
    public GameObject Yulia_MgVoice_Prefab;    // 마법 vo DB

    public GameObject Yumiru_AtkVoice_Prefab;  // 공격 vo DB
    public GameObject Yumiru_MgVoice_Prefab;   // 마법 vo DB

    public GameObject Shelia_AtkVoice_Prefab;  // 공격 vo DB
    public GameObject Shelia_MgVoice_Prefab;   // 마법 vo DB

    public GameObject Kairu_AtkVoice_Prefab;   // 공격 vo DB
    public GameObject Kairu_MgVoice_Prefab;    // 마법 vo DB

    public GameObject Yuifan_AtkVoice_Prefab;  // 공격 vo DB
    public GameObject Yuifan_MgVoice_Prefab;   // 마법 vo DB

    public GameObject Mito_AtkVoice_Prefab;    // 공격 vo DB
    public GameObject Mito_MgVoice_Prefab;     // 마법 vo DB

    public GameObject Valdos_AtkVoice_Prefab;  // 공격 vo DB
    public GameObject Valdos_MgVoice_Prefab;   // 마법 vo DB

    /// <summary>
    /// Adding a character means adding a prefab pair here plus a matching branch in both selection
    /// methods.
    /// </summary>
    public GameObject Reia_AtkVoice_Prefab;    // 공격 vo DB
    public GameObject Reia_MgVoice_Prefab;     // 마법 vo DB

    //=========================================================
 
    public void SelectVoice_SetDB(System.Int32 charId_cp)
    {
        n_VoiceSystem_Player script = null;
        // This requires an active object tagged VoiceSystem_Player that carries
        // n_VoiceSystem_Player. Without it, the chained GetComponent call, or the field writes in
        // the branches, fail with a null reference.
        script = (n_VoiceSystem_Player)GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(n_VoiceSystem_Player)); //오브젝트를 스크립트로 접근

        // Prefab이 존재하는데 DB가로딩안됨 에러를 방지하려면 
        // Del_DontDestroy_Infomation.cs를 보고 참조하시오
        if (GameObject.FindGameObjectWithTag("AtkVoice_Prefab")) // Prefab이 존재하면,
        {
            ((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject(); // 제거완료후 초기화한다.
        }
        // The magic cleanup is checked separately from the attack one, so a scene holding only one
        // of the two tagged objects still has that one cleared. Each check finds a single object,
        // so only one object per tag is asked to destroy itself per call.
        if (GameObject.FindGameObjectWithTag("MgVoice_Prefab")) // Prefab이 존재하면,
        {
            ((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject(); // 제거완료후 초기화한다.
        }

        // VoiceSystem_Player 오브젝트가 없는 클래스는 에러를 유발함. 그래서 전부 있음.
        if (charId_cp == 1)// Rifia
        {
            // Every branch repeats the same four steps with its own prefab pair. An id other than
            // 1, 2, 11, 17, 23, 29, 35, 41, 42 or 43 matches no branch, so nothing is instantiated
            // after the cleanup and the voice system keeps its previous references.
            n_VoiceSystem_Player vSys = (script);
            // Instantiate throws if the prefab field is unassigned, so both prefabs of every
            // selectable character must be set in the inspector. The attack instance is stored
            // before the magic prefab is instantiated, so a missing magic prefab still leaves the
            // new attack instance in place.
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Rifia_AtkVoice_Prefab);
            // GetComponent yields null when the instance lacks the component, and the cast passes
            // null through. A prefab without the database component therefore leaves the cached
            // field null instead of failing here.
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Rifia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 2) // Arwin
        {
            // The ids are not contiguous. For example, id 2 selects Arwin's pair, while ids 3
            // through 10 fall through and only the cleanup runs.
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Arwin_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Arwin_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 11) // Yulia
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yulia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yulia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 17) // Yumiru
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yumiru_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yumiru_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 23) // Shelia
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Shelia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Shelia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 29) // Kairu
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Kairu_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Kairu_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 35) // Yuifan
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yuifan_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yuifan_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 41) // Mito
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Mito_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Mito_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 42) // Valdos
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Valdos_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Valdos_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charId_cp == 43) // Reia
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Reia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Reia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
    }


    /// <summary>
    /// Runs the same cleanup-then-instantiate sequence as SelectVoice_SetDB, but is keyed by
    /// CharType. Several enum names differ from the prefab field names, and the pairing in the
    /// branches below is what decides which prefabs a value loads. A CharType value with no branch
    /// loads nothing after the cleanup.
    /// </summary>
    public void SelectVoice_SetDB_NewSetting(CharType charType_cp)
    {
        n_VoiceSystem_Player script = null;
  
        // This has the same precondition as the id-based method: a VoiceSystem_Player-tagged
        // object with n_VoiceSystem_Player must exist.
        script = (n_VoiceSystem_Player)GameObject.FindGameObjectWithTag("VoiceSystem_Player").GetComponent(typeof(n_VoiceSystem_Player)); //오브젝트를 스크립트로 접근

        // Prefab이 존재하는데 DB가로딩안됨 에러를 방지하려면 
        // Del_DontDestroy_Infomation.cs를 보고 참조하시오
        if (GameObject.FindGameObjectWithTag("AtkVoice_Prefab")) // Prefab이 존재하면,
        {
            ((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("AtkVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject(); // 제거완료후 초기화한다.
        }
        if (GameObject.FindGameObjectWithTag("MgVoice_Prefab")) // Prefab이 존재하면,
        {
            ((n_DestroyGameObgect)GameObject.FindGameObjectWithTag("MgVoice_Prefab").GetComponent(typeof(n_DestroyGameObgect))).DestroyGameObject(); // 제거완료후 초기화한다.
        }

        // VoiceSystem_Player 오브젝트가 없는 클래스는 에러를 유발함. 그래서 전부 있음.
        if (charType_cp == CharType.Rifia)// Rifia
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Rifia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Rifia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Awien) // Arwin
        {
            // CharType.Awien loads the Arwin prefabs.
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Arwin_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Arwin_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Aoi) // Yulia
        {
            // CharType.Aoi loads the Yulia prefabs.
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yulia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yulia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Futaba) // Yumiru
        {
            // CharType.Futaba loads the Yumiru prefabs.
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yumiru_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yumiru_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Satomi) // Shelia
        {
            // CharType.Satomi loads the Shelia prefabs.
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Shelia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Shelia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Kairu) // Kairu
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Kairu_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Kairu_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Yuifan) // Yuifan
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Yuifan_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Yuifan_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Mito) // Mito
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Mito_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Mito_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Valdos) // Valdos
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Valdos_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Valdos_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }
        else if (charType_cp == CharType.Reia) // Reia
        {
            n_VoiceSystem_Player vSys = (script);
            vSys.cuPlayer_AthVoiceDB_Prefab = (GameObject)Instantiate(Reia_AtkVoice_Prefab);
            vSys.player_AtkVoice_DB_cash = (n_Player_AtkVoice_DB)vSys.cuPlayer_AthVoiceDB_Prefab.GetComponent(typeof(n_Player_AtkVoice_DB));
            vSys.cuPlayer_MgVoiceDB_Prefab = (GameObject)Instantiate(Reia_MgVoice_Prefab);
            vSys.player_MgVoice_DB_cash = (n_Player_MgVoice_DB)vSys.cuPlayer_MgVoiceDB_Prefab.GetComponent(typeof(n_Player_MgVoice_DB));
        }     
    }

    public void Main()
    {
    }

}
