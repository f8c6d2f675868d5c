// Stand-in for KGF's map system, a third-party Unity asset: the minimap keeps its target and its
// fullscreen state; nothing is drawn, and the host's `screen` prints the target while it is enabled.
using UnityEngine;

public class KGFMapSystem : MonoBehaviour
{
	GameObject target;
	bool fullscreen;

	public GameObject Target { get { return target; } }
	public void SetTarget(GameObject target) { this.target = target; }
	public bool GetFullscreen() { return fullscreen; }
	public void SetFullscreen(bool fullscreen) { this.fullscreen = fullscreen; }
}
