/*
 * Quest kind, Battle or Gather; Battle is the default value 0.
 */
using UnityEngine;

[System.Serializable]
public enum QUEST_TYPE
{
	Battle,
	Gather}
;
