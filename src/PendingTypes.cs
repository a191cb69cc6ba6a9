using UnityEngine;

// Types other issues write, here only so that this files build before theirs land; delete each
// when its own file comes in. The recharge and lobby screens (jobs 24 and 34): SDKManager refreshes them
// after a pay notice and Stage shows the lobby after a fight, each only when the screen is there.
// Monster, AxFrame and Ghost (the battle core, issue 3): StageData only names them as field types.
public class GameUI_GameCharge : MonoBehaviour
{
	public static GameUI_GameCharge Ins;

	// Stands for the charge panel until the recharge screens come in; only its Init is called here.
	public GameUI_PayCard chargeCtrl;
}

public class GameUI_PayCard : MonoBehaviour
{
	public static GameUI_PayCard Ins;

	public void Init()
	{
		Debug.Log("pay card screen: " + ServerMall.Instance.payCard.payCardList.Count + " cards");
	}
}

public class GameUI_FirstPay : MonoBehaviour
{
	public static GameUI_FirstPay Ins;

	public void InitData()
	{
		Debug.Log("first pay screen: " + ServerVIP.Ins.GetFirstPayState);
	}
}

public class GameUI_MainManager : MonoBehaviour
{
	public static GameUI_MainManager uiManager;

	public GameObject lobby;

	public void AppearLobby()
	{
		lobby.SetActive(true);
	}
}

public class Monster : MonoBehaviour
{
}

public class AxFrame
{
}

public class Ghost : Core
{
}
