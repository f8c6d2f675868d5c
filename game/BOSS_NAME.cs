using UnityEngine;

/// <summary>
/// Boss of a boss field. Status_Boss1 treats values 0 to 6 as the main bosses and uses them as the
/// index of mainBoss_AdditionCnt; DoomRiot and VanGurd come after them and set their own flags.
/// </summary>
[System.Serializable]
public enum BOSS_NAME
{
	MainBoss_0,
	MainBoss_1,
	MainBoss_2,
	MainBoss_3,
	MainBoss_4,
	MainBoss_5,
	MainBoss_6,
	DoomRiot,
	VanGurd}
;
