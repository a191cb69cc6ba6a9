// Stand-in for NGUI's UIDraggablePanel: a scrolled panel; it only takes part as a field here.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
}
