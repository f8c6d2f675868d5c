/*
 * Serializable pair of a drop prefab and an integer drop-rate range.
 */
using UnityEngine;
 
[System.Serializable]
public class ItemDr
{
  public GameObject itemPrefab;
  public int dropRateMin;
  public int dropRateMax;
}
