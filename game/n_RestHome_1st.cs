/*
 * Runs the rest option of the home menu with immediate-mode GUI. A title bar slides down and a
 * two-button panel slides in while their flags are set, and both slide back out over one second
 * once the flags clear. Pressing the rest button starts a timed chain inside OnGUI: sound and
 * good-night voice, a bow, then a fade to black. Hit and magic points are refilled at full black,
 * the screen fades back in, and a good-morning voice and animation play. A final button then
 * appears. A chain of bool flags and recorded Time.time values carries this state between OnGUI
 * calls, and RestHome_Init clears the flags. Start must have cached the scene objects before OnGUI
 * runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class n_RestHome_1st : MonoBehaviour
{
    /// <summary>
    /// These text arrays are indexed by lang_Set_No_copy, so that index must stay inside every one
    /// of them; the constructor sizes each to two entries.
    /// </summary>
    public string[] title_Rest;
    public string[] disp_Rest;
    public string[] disp_Cancel;
    public string[] pushButton;
    public n_HomeMenu_Main homeMenu_Main_cash;
    public GameObject player_Manage_cash;
    public n_Player_Status_Manage player_Status_Manage_cash;
    /// <summary>
    /// When either flag is true, OnGUI slides its panel into view; when it turns false, the panel
    /// slides out. A rest click clears warehouse_Menu1st_flg.
    /// </summary>
    public bool warehouse_Menu1st_flg;
    public bool whLeftTitle_flg;
    public GUISkin guiSkin_self;
    /// <summary>
    /// Each *_Gr_* rect is a GUI group, and the BK, title and button rects inside it are drawn
    /// inside that group.
    /// </summary>
    public float whLeft_Title_Gr_x;
    public float whLeft_Title_Gr_y;
    public float whLeft_Title_Gr_width;
    public float whLeft_Title_Gr_height;
    public float whLeft_Title_BK_x;
    public float whLeft_Title_BK_y;
    public float whLeft_Title_BK_width;
    public float whLeft_Title_BK_height;
    public float whLeft_Title_x;
    public float whLeft_Title_y;
    public float whLeft_Title_width;
    public float whLeft_Title_height;
    /// <summary>
    /// Only the y component of this velocity and the x component of velocityWhMenu1st_Gr are used,
    /// as SmoothDamp state that persists between calls.
    /// </summary>
    public Vector3 velocityWhLeft_Title_Gr;
    /// <summary>
    /// Each RemainingTime holds the last Time.time at which its panel was drawn as shown, so the
    /// panel keeps drawing while it slides out for one more second.
    /// </summary>
    public float whLeft_Title_RemainingTime;
    public float whMenu1st_Gr_x;
    public float whMenu1st_Gr_y;
    public float whMenu1st_Gr_width;
    public float whMenu1st_Gr_height;
    public float whMenu1st_BK_x;
    public float whMenu1st_BK_y;
    public float whMenu1st_BK_width;
    public float whMenu1st_BK_height;
    public float whMenu1st_OrderItem_x;
    public float whMenu1st_OrderItem_y;
    public float whMenu1st_OrderItem_width;
    public float whMenu1st_OrderItem_height;
    public float whMenu1st_Cancel_x;
    public float whMenu1st_Cancel_y;
    public float whMenu1st_Cancel_width;
    public float whMenu1st_Cancel_height;
    public Vector3 velocityWhMenu1st_Gr;
    public float whMenu1st_RemainingTime;
    public float fadeSpeed;
    public float drawDepth;
    public float alpha;
    /// <summary>
    /// fadeDir is +1 while fading to black and -1 while fading back. It multiplies fadeSpeed to
    /// give the signed rate of change of alpha.
    /// </summary>
    public float fadeDir;
    private Texture2D textureSelfBk;
    /// <summary>
    /// Rest sequence flags in the order they turn on: restHomeButton_On_flg, st_FadeOut_flg,
    /// reachBlack_flg, ed_FadeOut_flg, ed_FadeOut_flg2, ed_FadeOut_flg3. Each step only runs once
    /// the earlier ones are set.
    /// </summary>
    public bool restHomeButton_On_flg;
    public float time_RestHome;
    public float allFadeOut_Time;
    public bool reachBlack_flg;
    public bool st_FadeOut_flg;
    public bool ed_FadeOut_flg;
    public float ed_FO_Fin_Time;
    public bool ed_FadeOut_flg2;
    public bool ed_FadeOut_flg3;
    public float lastButton_x;
    public float lastButton_y;
    public float lastButton_width;
    public float lastButton_height;
    public Animation _animation;
    public AnimationClip idleStandStill;
    public AnimationClip idleNormal;
    public AnimationClip bow1;
    private GameObject alternateChar_System_Home_Obj_cash;
    private n_AlternateChar_System_Home alternateChar_System_Home_cash;
    private n_Voice_Home_DB voice_DB_cash;
    public int voiceDB_No_cp;
    public AudioSource pSE_AudioSource_cash;
    public n_pMenu_SE_DB pMenu_SE_DB_cash;
    private int lang_Set_No_copy;
    /// <summary>
    /// fadeDir starts at -1, so alpha stays clamped at 0 until fadeOut is called.
    /// </summary>
    public n_RestHome_1st()
    {
        this.title_Rest = new string[2];
        this.disp_Rest = new string[2];
        this.disp_Cancel = new string[2];
        this.pushButton = new string[2];
        this.velocityWhLeft_Title_Gr = Vector3.zero;
        this.velocityWhMenu1st_Gr = Vector3.zero;
        this.fadeSpeed = 0.5f;
        this.drawDepth = -1000.0f;
        this.fadeDir = -1f;
    }
    /// <summary>
    /// Changes the language index; the new strings are used from the next OnGUI call.
    /// </summary>
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        this.lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        this.lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public virtual void Cash_SE_AudioSystem()
    {
        this.pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
        // Reaches the menu sound table through the n_SE_AudioSystem on the same object as the SE
        // AudioSource, then through its pMenu_SE object.
        this.pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)this.pSE_AudioSource_cash.GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
    }

    public virtual void Awake()
    {
        // The panels start off screen at the same positions the slide-out animations head for
        // (-200 and -600).
        this.whLeft_Title_Gr_y = -200.0f;
        this.whMenu1st_Gr_x = -600.0f;
        // A 1x1 black texture that DrawTexture stretches over the whole screen for the fade.
        this.textureSelfBk = new Texture2D(1, 1, TextureFormat.ARGB32, false);
        this.textureSelfBk.SetPixel(0, 0, Color.black);
        this.textureSelfBk.Apply();
    }

    public virtual void Start()
    {
        this.alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
        this.alternateChar_System_Home_cash = (n_AlternateChar_System_Home)this.alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
        this.voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));
        this.homeMenu_Main_cash = (n_HomeMenu_Main)this.GetComponent(typeof(n_HomeMenu_Main));
        this._animation = (Animation)this.GetComponent(typeof(Animation));
        // Makes the bow clip play at half speed. bow1 must be assigned and present in the
        // Animation component, or this lookup fails.
        this._animation[this.bow1.name].speed = 0.5f;
        this.player_Manage_cash = GameObject.FindGameObjectWithTag("Player_Manage");
        this.player_Status_Manage_cash = (n_Player_Status_Manage)this.player_Manage_cash.GetComponent(typeof(n_Player_Status_Manage));
        // Start caches every reference OnGUI and the coroutine dereference, so no button can work
        // before it has run.
        this.Init_Lang_Set();
        this.Cash_SE_AudioSystem();
    }

    public virtual IEnumerator Voice_SE_GoodNight()
    {
        // The decision sound plays at once, and the voice follows 0.3 seconds later.
        this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.decision);
        yield return new WaitForSeconds(0.3f);
        // The voice index is read after the wait, so it reflects the character selected at the
        // moment the voice plays.
        this.voiceDB_No_cp = this.alternateChar_System_Home_cash.voiceDB_No;
        this.voiceDB_No_cp = this.alternateChar_System_Home_cash.voiceDB_No;
        this.audio.clip = this.voice_DB_cash.voiceHome[this.voiceDB_No_cp].vo_GoodNight;
        this.audio.PlayOneShot(this.voice_DB_cash.voiceHome[this.voiceDB_No_cp].vo_GoodNight);
        yield break;
    }

    public virtual void OnGUI()
    {
        if (this.guiSkin_self)
        {
            GUI.skin = this.guiSkin_self;
        }
        // The current positions are captured before SmoothDamp overwrites the fields and are used
        // as this call's starting values.
        float menu1stStartX = this.whMenu1st_Gr_x;
        float leftTitleStartY = this.whLeft_Title_Gr_y;
        if (this.whLeftTitle_flg)
        {
            {
                // SmoothDamp moves the title toward y = 3 with a 0.3 s smooth time, capped at 1300
                // units/s. Starting from -200, it reaches the target in well under a second.
                this.whLeft_Title_Gr_y = Mathf.SmoothDamp(leftTitleStartY, 3f, ref this.velocityWhLeft_Title_Gr.y, 0.3f, 1300f);
                GUI.BeginGroup(new Rect(this.whLeft_Title_Gr_x, this.whLeft_Title_Gr_y, this.whLeft_Title_Gr_width, this.whLeft_Title_Gr_height));
                GUI.Box(new Rect(this.whLeft_Title_BK_x, this.whLeft_Title_BK_y, this.whLeft_Title_BK_width, this.whLeft_Title_BK_height), "");
                GUI.Label(new Rect(this.whLeft_Title_x, this.whLeft_Title_y, this.whLeft_Title_width, this.whLeft_Title_height), this.title_Rest[this.lang_Set_No_copy], "HomeMenu_Title");
                GUI.EndGroup();
                // Refreshed on every call while the title is shown, so the one-second slide-out
                // window is counted from the moment the flag turns off.
                this.whLeft_Title_RemainingTime = Time.time;
            }
        }
        else if (!((this.whLeft_Title_RemainingTime + 1.0f) <= Time.time))
        {
            // During the second after hiding, the title is still drawn and moves back toward -200;
            // after that it is no longer drawn at all.
            this.whLeft_Title_Gr_y = Mathf.SmoothDamp(leftTitleStartY, -200f, ref this.velocityWhLeft_Title_Gr.y, 0.3f, 1300f);
            GUI.BeginGroup(new Rect(this.whLeft_Title_Gr_x, this.whLeft_Title_Gr_y, this.whLeft_Title_Gr_width, this.whLeft_Title_Gr_height));
            GUI.Box(new Rect(this.whLeft_Title_BK_x, this.whLeft_Title_BK_y, this.whLeft_Title_BK_width, this.whLeft_Title_BK_height), "");
            GUI.Label(new Rect(this.whLeft_Title_x, this.whLeft_Title_y, this.whLeft_Title_width, this.whLeft_Title_height), this.title_Rest[this.lang_Set_No_copy], "HomeMenu_Title");
            GUI.EndGroup();
        }
        if (this.warehouse_Menu1st_flg)
        {
            {
                // The menu slides toward x = 37.17 with a 0.1 s smooth time, capped at 2700
                // units/s, so it moves faster than the title.
                this.whMenu1st_Gr_x = Mathf.SmoothDamp(menu1stStartX, 37.17f, ref this.velocityWhMenu1st_Gr.x, 0.1f, 2700f);
                GUI.BeginGroup(new Rect(this.whMenu1st_Gr_x, this.whMenu1st_Gr_y, this.whMenu1st_Gr_width, this.whMenu1st_Gr_height));
                GUI.Box(new Rect(this.whMenu1st_BK_x, this.whMenu1st_BK_y, this.whMenu1st_BK_width, this.whMenu1st_BK_height), "");
                if (GUI.Button(new Rect(this.whMenu1st_OrderItem_x, this.whMenu1st_OrderItem_y, this.whMenu1st_OrderItem_width, this.whMenu1st_OrderItem_height), this.disp_Rest[this.lang_Set_No_copy], "comfirmMaterial"))
                {
                    // Clearing warehouse_Menu1st_flg here makes the panel slide out. Setting
                    // time_RestHome starts the two-second wait before the fade begins.
                    this.voiceDB_No_cp = this.alternateChar_System_Home_cash.voiceDB_No;
                    this.StartCoroutine_Auto(this.Voice_SE_GoodNight());
                    this.restHomeButton_On_flg = true;
                    this.time_RestHome = Time.time;
                    this.warehouse_Menu1st_flg = false;
                }
                if (GUI.Button(new Rect(this.whMenu1st_Cancel_x, this.whMenu1st_Cancel_y, this.whMenu1st_Cancel_width, this.whMenu1st_Cancel_height), this.disp_Cancel[this.lang_Set_No_copy], "comfirmMaterial"))
                {
                    // Cancel plays the cancel sound and hands off to the home menu's
                    // OnOffMenu_RestHomeMenu coroutine; nothing in the rest sequence starts.
                    this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuCancel);
                    this.StartCoroutine_Auto(this.homeMenu_Main_cash.OnOffMenu_RestHomeMenu());
                }
                GUI.EndGroup();
                this.whMenu1st_RemainingTime = Time.time;
            }
        }
        else if (!((this.whMenu1st_RemainingTime + 1.0f) <= Time.time))
        {
            this.whMenu1st_Gr_x = Mathf.SmoothDamp(menu1stStartX, -600f, ref this.velocityWhMenu1st_Gr.x, 0.1f, 2700f);
            GUI.BeginGroup(new Rect(this.whMenu1st_Gr_x, this.whMenu1st_Gr_y, this.whMenu1st_Gr_width, this.whMenu1st_Gr_height));
            GUI.Box(new Rect(this.whMenu1st_BK_x, this.whMenu1st_BK_y, this.whMenu1st_BK_width, this.whMenu1st_BK_height), "");
            // These buttons are drawn only so the panel looks the same while it slides out. Their
            // results are ignored, so clicks during that second do nothing.
            GUI.Button(new Rect(this.whMenu1st_OrderItem_x, this.whMenu1st_OrderItem_y, this.whMenu1st_OrderItem_width, this.whMenu1st_OrderItem_height), this.disp_Rest[this.lang_Set_No_copy], "comfirmMaterial");
            GUI.Button(new Rect(this.whMenu1st_Cancel_x, this.whMenu1st_Cancel_y, this.whMenu1st_Cancel_width, this.whMenu1st_Cancel_height), this.disp_Cancel[this.lang_Set_No_copy], "comfirmMaterial");
            GUI.EndGroup();
        }
        if (this.restHomeButton_On_flg)
        {
            {
                // st_FadeOut_flg makes the fade direction switch and the bow happen only on the
                // first call after the click.
                if (!this.st_FadeOut_flg)
                {
                    {
                        this.fadeOut();
                        this.st_FadeOut_flg = true;
                        // Voice index 0 bows with this object's own Animation; any other index
                        // asks the n_Animation_Shelia_AlternateSys on the Guild_Sub object to bow.
                        if (this.voiceDB_No_cp == 0)
                        {
                            {
                                this._animation.CrossFade(this.bow1.name);
                            }
                        }
                        else
                        {
                            ((n_Animation_Shelia_AlternateSys)GameObject.FindGameObjectWithTag("Guild_Sub").GetComponent(typeof(n_Animation_Shelia_AlternateSys))).PlayBow();
                        }
                    }
                }
                // The black overlay starts only once more than two seconds have passed since the
                // click, leaving time for the good-night voice. Once ed_FadeOut_flg3 is set, it
                // stops being drawn.
                if (!((this.time_RestHome + 2.0f) >= Time.time))
                {
                    if (!this.ed_FadeOut_flg3)
                    {
                        // With fadeSpeed 0.5, each call adds half of deltaTime to alpha. Summed
                        // deltaTime of about two seconds takes alpha from 0 to 1; Clamp01 keeps it
                        // in the 0 to 1 range.
                        this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
                        this.alpha = Mathf.Clamp01(this.alpha);
                        Color guiColor = GUI.color;
                        guiColor.a = alpha;
                        GUI.color = guiColor;
                        // drawDepth -1000 is passed to GUI.depth for the overlay.
                        GUI.depth = (int)this.drawDepth;
                        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.textureSelfBk);
                        // When alpha first reaches 1, the time is recorded and the heal runs.
                        // reachBlack_flg stops the heal from repeating while alpha stays at 1.
                        if (!(this.alpha < 1) && !this.reachBlack_flg)
                        {
                            this.allFadeOut_Time = Time.time;
                            this.reachBlack_flg = true;
                            this.Heal_All_HPMP();
                        }
                        // After two seconds at full black, fadeIn flips fadeDir, so alpha falls on
                        // the following calls. When it reaches 0, the wake-up step is allowed to
                        // run.
                        if (!(this.allFadeOut_Time + 2.0f >= Time.time) && this.reachBlack_flg)
                        {
                            {
                                this.fadeIn();
                                if (!(this.alpha > 0))
                                {
                                    this.ed_FadeOut_flg = true;
                                }
                            }
                        }
                    }
                }
                // ed_FadeOut_flg2 limits the good-morning voice and animation to a single play,
                // and ed_FO_Fin_Time starts the three-second wait before the final button.
                if (this.ed_FadeOut_flg && !this.ed_FadeOut_flg2)
                {
                    this.voiceDB_No_cp = this.alternateChar_System_Home_cash.voiceDB_No;
                    this.audio.clip = this.voice_DB_cash.voiceHome[this.voiceDB_No_cp].vo_GoodMorning;
                    this.audio.PlayOneShot(this.voice_DB_cash.voiceHome[this.voiceDB_No_cp].vo_GoodMorning);
                    if (this.voiceDB_No_cp == 0)
                    {
                        {
                            this._animation.CrossFade(this.bow1.name);
                        }
                    }
                    else
                    {
                        ((n_Animation_Shelia_AlternateSys)GameObject.FindGameObjectWithTag("Guild_Sub").GetComponent(typeof(n_Animation_Shelia_AlternateSys))).PlayGood();
                    }
                    this.ed_FadeOut_flg2 = true;
                    this.ed_FO_Fin_Time = Time.time;
                }
                // Three seconds after the good-morning voice, ed_FadeOut_flg3 ends the overlay
                // drawing and shows the final button.
                if (!((this.ed_FO_Fin_Time + 3.0f) >= Time.time) && this.ed_FadeOut_flg2)
                {
                    this.ed_FadeOut_flg3 = true;
                }
                if (this.ed_FadeOut_flg3 && GUI.Button(new Rect(this.lastButton_x, this.lastButton_y, this.lastButton_width, this.lastButton_height), this.pushButton[this.lang_Set_No_copy], "comfirmMaterial"))
                {
                    this.pSE_AudioSource_cash.PlayOneShot(this.pMenu_SE_DB_cash.menuSelect);
                    // The final button closes the menu through the same home-menu coroutine as
                    // Cancel. RestHome_Init then clears the chain so that rest can be chosen
                    // again.
                    this.StartCoroutine_Auto(this.homeMenu_Main_cash.OnOffMenu_RestHomeMenu());
                    this.RestHome_Init();
                }
            }
        }
    }

    public virtual void fadeOut()
    {
        this.fadeDir = 1f;
    }

    public virtual void fadeIn()
    {
        this.fadeDir = -1f;
    }

    /// <summary>
    /// alpha and fadeDir are not reset here; after a full cycle they are already 0 and -1, which
    /// matches their starting state.
    /// </summary>
    public virtual void RestHome_Init()
    {
        this.restHomeButton_On_flg = false;
        this.reachBlack_flg = false;
        this.st_FadeOut_flg = false;
        this.ed_FadeOut_flg = false;
        this.ed_FadeOut_flg2 = false;
        this.ed_FadeOut_flg3 = false;
    }

    public virtual void Heal_All_HPMP()
    {
        // Refills both pools to their maximums on the shared player status component. The rest
        // sequence calls this once, when the screen is fully black.
        this.player_Status_Manage_cash.hitPoint = this.player_Status_Manage_cash.maxHitPoint;
        this.player_Status_Manage_cash.magicPoint = this.player_Status_Manage_cash.maxMagicPoint;
    }

    public virtual void Main()
    {
    }
}
