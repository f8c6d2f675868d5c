/*
 * Style with three values: Normal 0, Armor 1, Assault 2.
 */
using UnityEngine;

[System.Serializable]
public enum StyleType
{
	Normal,
	Armor,
	Assault}
;
