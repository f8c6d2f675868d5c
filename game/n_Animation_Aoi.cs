/*
 * Configures the legacy Animation component on this object at start and offers calls to stop it,
 * switch to a sitting loop or fade back to idle. Idle and sit clips loop on layer 1, and the
 * embarrassed and greeting clips play once on layer 5, so they take precedence when both run.
 */
using System;

using UnityEngine;

[System.Serializable]
public class n_Animation_aoi : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
      // The indexer returns null for a clip not on the component, and the guard skips it. Play on
      // an absent idle clip starts nothing.
      if (((UnityEngine.Component)this).animation["f02_idle_00"]) ((UnityEngine.Component)this).animation["f02_idle_00"].layer = 1;//사람이 서있을경우
      if (((UnityEngine.Component)this).animation["f02_idle_01"]) ((UnityEngine.Component)this).animation["f02_idle_01"].layer = 1;//사람이 서있을경우
      if (((UnityEngine.Component)this).animation["f02_idle_11"]) ((UnityEngine.Component)this).animation["f02_idle_11"].layer = 1;//사람이 서있을경우
      if (((UnityEngine.Component)this).animation["f02_sit_00"]) ((UnityEngine.Component)this).animation["f02_sit_00"].layer = 1;//사람이 앉아있을경우

      if (((UnityEngine.Component)this).animation["f02_embar_00"]) ((UnityEngine.Component)this).animation["f02_embar_00"].layer = 5;//부끄러워 할 경우(액션)
      if (((UnityEngine.Component)this).animation["f02_embar_01"]) ((UnityEngine.Component)this).animation["f02_embar_01"].layer = 5;//부끄러워 할 경우(액션)
      if (((UnityEngine.Component)this).animation["f02_greet_00"]) ((UnityEngine.Component)this).animation["f02_greet_00"].layer = 5;//인사할경우(액션)
      
      if (((UnityEngine.Component)this).animation["f02_idle_00"]) ((UnityEngine.Component)this).animation["f02_idle_00"].wrapMode = UnityEngine.WrapMode.Loop; // default
      if (((UnityEngine.Component)this).animation["f02_idle_01"]) ((UnityEngine.Component)this).animation["f02_idle_01"].wrapMode = UnityEngine.WrapMode.Loop; // default
      if (((UnityEngine.Component)this).animation["f02_idle_11"]) ((UnityEngine.Component)this).animation["f02_idle_11"].wrapMode = UnityEngine.WrapMode.Loop; // default
      if (((UnityEngine.Component)this).animation["f02_sit_00"]) ((UnityEngine.Component)this).animation["f02_sit_00"].wrapMode = UnityEngine.WrapMode.Loop; // default
      
      // With Once, the clip stops at its end and rewinds, and the lower-layer loop is left
      // playing.
      if (((UnityEngine.Component)this).animation["f02_embar_00"]) ((UnityEngine.Component)this).animation["f02_embar_00"].wrapMode = UnityEngine.WrapMode.Once; // 1회 재생
      if (((UnityEngine.Component)this).animation["f02_embar_01"]) ((UnityEngine.Component)this).animation["f02_embar_01"].wrapMode = UnityEngine.WrapMode.Once; // 1회 재생
      if (((UnityEngine.Component)this).animation["f02_greet_00"]) ((UnityEngine.Component)this).animation["f02_greet_00"].wrapMode = UnityEngine.WrapMode.Once; // 1회 재생

      ((UnityEngine.Component)this).animation.Play("f02_idle_00");
        //우선 서있는 포즈를 적용함.  (Default)
    }


    public void Play_AnimeStop()
    {
        ((UnityEngine.Component)this).animation.Stop();
    }

    /// <summary>
    /// Play stops the other clips on the same layer, so the sitting loop replaces whichever idle
    /// loop is running.
    /// </summary>
    public void Play_SideIdle()
    {        
        ((UnityEngine.Component)this).animation.Play("f02_sit_00");
    }

    /// <summary>
    /// Blends idle_00 in over half a second while fading out the other layer 1 clips.
    /// </summary>
    public void Play_Compound()
    {
        ((UnityEngine.Component)this).animation.CrossFade("f02_idle_00", 0.5f);
    }

    public void Main()
    {
    }
}
