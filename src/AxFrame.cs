using UnityEngine;

/// <summary>
/// The frame an action is played in (Energy.MainFrame, StageData.FrameAction): its root object.
/// </summary>
public class AxFrame : MonoBehaviour
{
	public GameObject TRoot;
}
