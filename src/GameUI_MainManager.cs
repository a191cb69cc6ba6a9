using UnityEngine;

public class GameUI_MainManager : MonoBehaviour
{
	public static GameUI_MainManager uiManager;

	public GameObject lobby;

	void Awake() { uiManager = this; }

	public void AppearLobby()
	{
		lobby.SetActive(true);
	}

	public void HideAllLobby()
	{
		lobby.SetActive(false);
	}

	/// <summary>
	/// Enters the PVE battle of a field (its id is the battle's id, an underscore and the field's
	/// number) and loads its scene once the server has answered.
	/// </summary>
	public void GoToDropBattle(string fieldId)
	{
		GameBattles.Instance.gameEnterBattleCallBack += HandleDropBattleEnter;
		GameBattles.Instance.EnterBattle(fieldId.Split('_')[0], fieldId);
	}

	private void HandleDropBattleEnter(string fieldId, int battleType)
	{
		GameBattles.Instance.gameEnterBattleCallBack -= HandleDropBattleEnter;
		PELTERIA_SceneManager.Ins.BeginLoadFightScene(SceneManager.SCENE.Pve, FightType.PVE);
	}
}
