// Stand-in for NGUI's UIButtonMessage: a click on its object sends functionName to target (its own
// object when none is set).
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
