/*
 * Holds serializable skill entries (name, icon, prefab, animation, mana cost) in a three-slot
 * array set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Skil
{
    public string skillName = "";
    public Texture2D icon;
    public Transform skillPrefab;
    public AnimationClip skillAnimation;
    public int manaCost = 1;
}

[System.Serializable]
public class n_SkillData : MonoBehaviour
{
    public Skil[] skill = new Skil[3];
}
