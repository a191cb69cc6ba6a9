/*
 * Keeps the sign-in state from the server: reward items, day and whether today is signed. SignIn
 * posts sign/in, marks the day signed, adds gem and gold rewards to ServerPlayer's data and passes
 * the reward list to subscribers.
 */
using System.Collections.Generic;

public class GameSign : GameBase
{
	public delegate void GameSignOverOKCallBack(List<GetItemCtrl> list);

	public static readonly GameSign Instance = new GameSign();

	public List<GameSignItem> items = new List<GameSignItem>();

	public int day;

	public bool sign;

	public event GameSignOverOKCallBack gameSignOverOKCallBack;

	protected override void InitGameDataHandler(Response res)
	{
		base.InitGameDataHandler(res);
		// A throwaway GameSign serves only as the JSON shape; its three fields are then copied
		// onto Instance.
		GameSign data = JsonUtil.DeserializeObject<GameSign>(res.value);
		items = data.items;
		day = data.day;
		sign = data.sign;
	}

	public void SignIn()
	{
		ServerHelper.Instance.SendLogic("sign/in", null, SignInHandler);
	}

	private void SignInHandler(Response res)
	{
		sign = true;
		List<GetItemCtrl> list = JsonUtil.DeserializeObject<List<GetItemCtrl>>(res.value);
		foreach (GetItemCtrl item in list)
		{
			if (item.id == "gem") ServerPlayer.Instance.data.gem += item.count;
			if (item.id == "gold") ServerPlayer.Instance.data.gold += item.count;
		}
		if (gameSignOverOKCallBack != null)
		{
			gameSignOverOKCallBack(list);
		}
	}
}
