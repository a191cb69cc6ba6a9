using UnityEngine;

/// <summary>
/// The activity host a sign-in or second-day panel may sit in; the panels close it with themselves.
/// </summary>
public class GameUI_TotalHuoDong : MonoBehaviour
{
	public static GameUI_TotalHuoDong Ins;

	void Awake()
	{
		Ins = this;
	}

	public void Close()
	{
		Destroy(gameObject);
	}
}
