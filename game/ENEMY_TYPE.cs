/*
 * Enemy kind: NormalEnemy_1 has value 0 and Boss_1 value 1.
 */
using UnityEngine;

[System.Serializable]
public enum ENEMY_TYPE
{
	NormalEnemy_1,
	Boss_1}
;
