using UnityEngine;

/// <summary>
/// The main camera's follow outside battle mode. Only what other classes use is declared here.
/// </summary>
[System.Serializable]
public class n_SpringFollowCamera_normal : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
}
