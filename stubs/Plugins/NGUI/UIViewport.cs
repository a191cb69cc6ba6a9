// Stand-in for NGUI's UIViewport: the camera whose view rect it follows is held only; nothing is
// drawn.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
}
