using UnityEngine;

/// <summary>
/// A tab label: its checked mark shows while the tab is the open one.
/// </summary>
public class LabelDisplayCtrl : MonoBehaviour
{
	public GameObject checkedObj;

	public void SetisChecked(bool isChecked)
	{
		checkedObj.SetActive(isChecked);
	}
}
