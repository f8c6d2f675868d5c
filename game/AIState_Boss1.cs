using UnityEngine;

/// <summary>
/// State of AIset_Boss1: it starts Moving, rushes in with DirectAttackking, and backs off with Away.
/// </summary>
[System.Serializable]
public enum AIState_Boss1
{
	Moving,
	DirectAttackking,
	Away}
;
