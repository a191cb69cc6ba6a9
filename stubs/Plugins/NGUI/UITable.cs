// Stand-in for NGUI's UITable: Reposition lays the active children out in one row, a cell apart, in
// name order, as NGUI's sorted table does.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	const float CellWidth = 100f;

	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf) list.Add(child);
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		for (int i = 0; i < list.Count; i++)
			list[i].localPosition = new Vector3(i * CellWidth, 0f, 0f);
	}
}
