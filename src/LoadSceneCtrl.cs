using System.Collections;
using UnityEngine;

/// <summary>
/// The loading scene: loads the scene SceneManager names and, once it has loaded and started, tells
/// the fight scene that its load is over.
/// </summary>
public class LoadSceneCtrl : MonoBehaviour
{
	public static bool wasLoadFightScene;

	private IEnumerator Start()
	{
		wasLoadFightScene = false;
		DontDestroyOnLoad(gameObject);
		yield return Application.LoadLevelAsync(SceneManager.Ins.NowScene);
		yield return null;
		GameUI_CallBack.Instance.SendOpenFightSceneOverCallBack();
		Destroy(gameObject);
	}
}
