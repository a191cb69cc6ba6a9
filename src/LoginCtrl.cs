/*
 * Fetches the player's data after login. A player with no name is sent to the CreatRole scene; any
 * other player fires loginOKCallback. SetPlayerName posts the chosen name, sex and role id, and
 * its reply fires setNameOKCallback. Both events are static, so their listeners stay attached
 * until they are removed.
 */
using System.Collections.Generic;
using UnityEngine;

public static class LoginCtrl
{
	public delegate void LoginOKCallback();

	public delegate void SetNameOKCallback();

	public static event LoginOKCallback loginOKCallback;

	public static event SetNameOKCallback setNameOKCallback;

	public static void GetPlayerDataOrSetNickName()
	{
		ServerHelper.Instance.SendLogic("login/player", null, PlayerDataHandler);
	}

	private static void PlayerDataHandler(Response res)
	{
		GamePlayerCtrl player = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
		// A null name and an empty name both count as unnamed.
		if (string.IsNullOrEmpty(player.playerName))
		{
			Application.LoadLevel("CreatRole");
		}
		else
		{
			InitLoginDate();
		}
	}

	public static void SetPlayerName(string name, int sex, int roleId)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["name"] = name;
		body["sex"] = sex;
		body["roleId"] = roleId;
		ServerHelper.Instance.SendLogic("login/setName", body, SetPlayerNameHandler);
	}

	private static void SetPlayerNameHandler(Response res)
	{
		if (setNameOKCallback != null)
		{
			setNameOKCallback();
		}
	}

	public static void InitLoginDate()
	{
		if (loginOKCallback != null)
		{
			loginOKCallback();
		}
	}
}
