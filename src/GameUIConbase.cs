/*
 * Instantiates the Resources prefab named uiObjName under this object, destroying any earlier copy
 * first, then calls InitData for subclasses to fill it.
 */
using UnityEngine;

public class GameUIConbase : MonoBehaviour
{
	public string uiObjName;

	protected GameObject uiObj;

	public virtual GameObject InstanceUIObj()
	{
		InitObj();
		uiObj = (GameObject)Instantiate(Resources.Load(uiObjName));
		uiObj.name = uiObjName;
		uiObj.transform.parent = gameObject.transform;
		uiObj.SetActive(true);
		InitData();
		return uiObj;
	}

	public virtual void InitObj()
	{
		if (uiObj != null)
		{
			Destroy(uiObj);
		}
	}

	public virtual void InitData()
	{
	}
}
