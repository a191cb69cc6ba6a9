using UnityEngine;

public class GameUI_MainManager : MonoBehaviour
{
	public static GameUI_MainManager uiManager;

	public GameObject lobby;

	public void AppearLobby()
	{
		lobby.SetActive(true);
	}

	public void HideAllLobby()
	{
		lobby.SetActive(false);
	}
}
