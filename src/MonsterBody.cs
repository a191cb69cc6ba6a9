using UnityEngine;

/// <summary>
/// The pet's model slot on its shell (Monster.BODY): the model stays hidden until the pet wakes.
/// </summary>
public class MonsterBody : MonoBehaviour
{
	public GameObject BodyMod;

	public void Check()
	{
		BodyMod.SetActive(false);
	}

	public void Show()
	{
		BodyMod.SetActive(true);
	}
}
