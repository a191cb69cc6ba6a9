// Stand-in for NGUI's UIPanel: the widget container, nothing to draw.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}
