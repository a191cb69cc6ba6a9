using UnityEngine;

/// <summary>
/// The frame an action is played in (Energy.MainFrame, StageData.FrameAction).
/// </summary>
public class AxFrame : MonoBehaviour
{
}
