// Stand-in for NGUI, a third-party Unity asset: UILabel carries its text (shown on the host's
// screen while its object is live) and UISlider its value; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}
