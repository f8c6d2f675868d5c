/*
 * Kind of attack, physical or magic: Physic is 0, Magic 1.
 */
using UnityEngine;

[System.Serializable]
public enum AtkType
{
	Physic,
	Magic}
;
