/*
 * Init makes one MainThread object kept across scene loads; repeat calls reuse it.
 */
using UnityEngine;

public class MainThread : MonoBehaviour
{
	private static MainThread ins;

	public static void Init()
	{
		if (ins == null)
		{
			GameObject go = new GameObject("MainThread");
			DontDestroyOnLoad(go);
			ins = go.AddComponent<MainThread>();
		}
	}
}
