// Stand-in for NGUI's UISlider: the value the game sets (0 to 1) and its foreground; nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public Transform foreground;
	public float sliderValue;
}
