using UnityEngine;

public class LoadSceneCtrl : MonoBehaviour
{
	public static bool wasLoadFightScene;

	private void Start()
	{
		wasLoadFightScene = false;
		Application.LoadLevelAsync(SceneManager.Ins.NowScene);
	}
}
