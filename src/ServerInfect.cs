using System.Collections.Generic;

/// <summary>
/// The god realm's state the client keeps between screens, and the boss's requests to the server:
/// telling a friend about the boss the player found.
/// </summary>
public class ServerInfect
{
	public delegate void ServerInfectSendFriendCallBack(string messageId);

	public static readonly ServerInfect Instance = new ServerInfect();

	public InfectTriggerType triggerType;

	public event ServerInfectSendFriendCallBack serverInfectSendFriendCallBack;

	public void SendFriend(string messageId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["messageId"] = messageId;
		ServerHelper.Instance.SendLogic("infect/sendFriend", body, SendFriendHandler);
	}

	private void SendFriendHandler(Response res)
	{
		if (serverInfectSendFriendCallBack != null)
		{
			serverInfectSendFriendCallBack(res.value);
		}
	}
}
