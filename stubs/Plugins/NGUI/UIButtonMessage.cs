// Stand-in for NGUI's UIButtonMessage: a click on its object sends functionName to the target
// (its own object when none is set).
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		GameObject t = target != null ? target : gameObject;
		t.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
