using UnityEngine;

/// <summary>
/// The city camera: it moves in by zoomInOffset while a quest talk runs and back out when it ends.
/// </summary>
public class CityCameraMoveCtrl : HxSingleMono<CityCameraMoveCtrl>
{
	public Vector3 zoomInOffset = new Vector3(0f, -2f, 4f);
	public bool isZoomIn;

	public void SetZoomIn()
	{
		if (isZoomIn)
		{
			return;
		}
		isZoomIn = true;
		transform.localPosition += zoomInOffset;
	}

	public void SetZoomOut()
	{
		if (!isZoomIn)
		{
			return;
		}
		isZoomIn = false;
		transform.localPosition -= zoomInOffset;
	}
}
