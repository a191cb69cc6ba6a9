using UnityEngine;

/// <summary>
/// The tower screen of the City: its start panel, and the defeat screen shown when the player comes
/// back from a lost tower fight.
/// </summary>
public class GameUI_GameCopter : MonoBehaviour
{
	public static GameUI_GameCopter instance;

	public GameObject startCopterPanel;
	public GameUI_Ctrl_CopterFailure copterFailure;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		FightResultManager result = HxSingleton<FightResultManager>.Ins;
		if (result.types == FightType.Tower && !result.isSuccess && result.ifNeedShowFightResult)
		{
			result.types = FightType.None;
			copterFailure.gameObject.SetActive(true);
			copterFailure.Init();
		}
	}

	public void ShowStartCopterPanel()
	{
		startCopterPanel.SetActive(true);
	}
}
