using UnityEngine;

/// <summary>
/// One band of AIset_Boss1's behaviour roll: a roll from behaveRate_Min to behaveRate_Max,
/// both included, picks this entry.
/// </summary>
[System.Serializable]
public class BEHAVE_RATE
{
	public int behaveRate_Min;
	public int behaveRate_Max;
}
