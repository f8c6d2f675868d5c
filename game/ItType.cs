/*
 * Item kind with a single value, Usable, whose value is 0.
 */
using UnityEngine;

[System.Serializable]
public enum ItType
{
	Usable}
;
