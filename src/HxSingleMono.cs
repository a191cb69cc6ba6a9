using UnityEngine;

/// <summary>
/// Scene singleton: Ins is the live T; when there is none it is built from T's view
/// (Resources/T.prefab.json) if there is one, else it is null.
/// </summary>
public class HxSingleMono<T> : MonoBehaviour where T : MonoBehaviour
{
	protected static T NewIns;

	public static T Ins
	{
		get
		{
			if (NewIns == null)
			{
				NewIns = (T)FindObjectOfType(typeof(T));
			}
			if (NewIns == null)
			{
				GameObject view = Resources.Load(typeof(T).Name, typeof(GameObject)) as GameObject;
				if (view != null)
				{
					GameObject go = (GameObject)Instantiate(view);
					go.name = view.name;
					NewIns = go.GetComponent<T>();
				}
			}
			return NewIns;
		}
	}
}
