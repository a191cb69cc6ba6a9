// Stand-in for NGUI's UIPanel: the widget container, nothing to draw; the clip area (x, y, width,
// height) is held only.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}
