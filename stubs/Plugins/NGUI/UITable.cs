// Stand-in for NGUI's UITable: Reposition lays the active children out in rows of `columns`
// (0 = one row), a cell apart, in name order, as NGUI's sorted table does.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 cellSize = new Vector2(100f, 100f);

	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf) list.Add(child);
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		for (int i = 0; i < list.Count; i++)
		{
			int x = columns > 0 ? i % columns : i;
			int y = columns > 0 ? i / columns : 0;
			list[i].localPosition = new Vector3(x * cellSize.x, -y * cellSize.y, 0f);
		}
	}
}
