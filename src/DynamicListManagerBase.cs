using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pooled list: a few rows, cloned from baseItem as direct children, show a window of the data
/// list; a drag on a row moves the window and the rows are bound again (SetOneItem).
/// </summary>
public class DynamicListManagerBase : MonoBehaviour
{
	public enum CameraState
	{
		Top
	}

	public GameObject baseItem;
	public int showCount = 5;
	public float itemHeight = 100f;

	public List<DynamicListItemBase> itemObjs = new List<DynamicListItemBase>();

	private List<object> datas = new List<object>();
	private int first;
	private bool needChange;

	public void Awake()
	{
		baseItem.SetActive(false);
	}

	public void LateUpdate()
	{
	}

	public void InitData(List<object> dataList, CameraState state, int index)
	{
		datas = dataList;
		first = state == CameraState.Top ? 0 : index;
		while (itemObjs.Count < System.Math.Min(showCount, datas.Count))
		{
			GameObject obj = (GameObject)Instantiate(baseItem);
			obj.transform.parent = transform;
			obj.SetActive(true);
			itemObjs.Add(obj.GetComponent<DynamicListItemBase>());
		}
		needChange = true;
	}

	/// <summary>Binds the rows to the window of data that starts at first; called from Update.</summary>
	public void DoUpdate()
	{
		if (!needChange)
		{
			return;
		}
		needChange = false;
		for (int i = 0; i < itemObjs.Count; i++)
		{
			int index = first + i;
			itemObjs[i].gameObject.SetActive(index < datas.Count);
			if (index < datas.Count)
			{
				itemObjs[i].transform.localPosition = new Vector3(0, -i * itemHeight, 0);
				SetOneItem(itemObjs[i], datas[index], index);
			}
		}
	}

	public virtual void SetOneItem(DynamicListItemBase itemObj, object dataCtrl, int index)
	{
	}

	/// <summary>A drag up moves the window one row down the list, a drag down one row back.</summary>
	public void SetDirection(Vector2 delta)
	{
		int next = System.Math.Min(System.Math.Max(first + (delta.y > 0 ? 1 : -1), 0), datas.Count - itemObjs.Count);
		if (next != first)
		{
			first = next;
			needChange = true;
		}
	}
}
