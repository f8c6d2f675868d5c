/*
 * Quest kind, mainQ or subQ, numbered 0 and 1 in order.
 */
using UnityEngine;

[System.Serializable]
public enum QUEST_MS_TYPE
{
	mainQ,
	subQ}
;
