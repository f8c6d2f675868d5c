/// <summary>
/// On start, finds the object tagged Player_Manage, fades out the field music, turns the HUD back
/// on unless a save flag is set, clears both flags, waits, then loads the scene whose name the
/// player manager holds. Cash_Needed fills the cached references that Start relies on.
/// </summary>
[System.Serializable]
public class n_BGM_Ready_Controll : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject player_Manage_cash;

    public n_Scene_Field_MusicFadeInOut scene_Field_MusicFadeInOut_cash;

    public n_CharChange_PlayerManage charChange_PlayerManage_cash;

    public n_BGM_Ready_Controll()
    {
    }

    public virtual void Cash_Needed()
    {
        // If no object carries this tag the result is null, and the GetComponent calls that follow
        // fail.
        this.player_Manage_cash = UnityEngine.GameObject.FindGameObjectWithTag("Player_Manage");
        this.scene_Field_MusicFadeInOut_cash = (n_Scene_Field_MusicFadeInOut)this.player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut));
        this.charChange_PlayerManage_cash = (n_CharChange_PlayerManage)this.player_Manage_cash.GetComponent(typeof(n_CharChange_PlayerManage));
    }

    public virtual System.Collections.IEnumerator Start()
    {
        this.Cash_Needed();
        ((n_Scene_Field_MusicFadeInOut)this.player_Manage_cash.GetComponent(typeof(n_Scene_Field_MusicFadeInOut))).FadeOut_Music_New();
        // When either save flag is set, the health bar, menu and joystick texture stay as they
        // are; otherwise all three are enabled.
        if (this.charChange_PlayerManage_cash.Home_To_Save_flg || this.charChange_PlayerManage_cash.Crystal_To_Save_flg)
        {
        }
        else
        {
            ((UnityEngine.Behaviour)(n_HealthBar)this.player_Manage_cash.GetComponent(typeof(n_HealthBar))).enabled = true;
            ((UnityEngine.Behaviour)(n_Menu_Main)this.player_Manage_cash.GetComponent(typeof(n_Menu_Main))).enabled = true;
            ((UnityEngine.Behaviour)(UnityEngine.GUITexture)(UnityEngine.GameObject.FindGameObjectWithTag("SingleJoystick").GetComponent(typeof(UnityEngine.GUITexture)))).enabled = true;
        }
        // Both flags are cleared on every path, so they do not carry over to a later run.
        this.charChange_PlayerManage_cash.Home_To_Save_flg = false;
        this.charChange_PlayerManage_cash.Crystal_To_Save_flg = false;
        // Waits two seconds of scaled game time before the scene switch.
        yield return new UnityEngine.WaitForSeconds(2.0F);
        UnityEngine.Application.LoadLevel(this.charChange_PlayerManage_cash.charSeparate_SceneName);
        yield break;
    }

    public virtual void Main()
    {
    }
}
