/*
 * Holds a reference to a UIPanel and has no behaviour.
 */
using UnityEngine;

public class Info : MonoBehaviour {
	public UIPanel MainPanel;
}
