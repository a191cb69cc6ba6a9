/*
 * Holds the server addresses and the request headers. Init reads the first url from the
 * GAME_SERVER environment variable and sets the platformType header. InitServerData takes the
 * logic and chat urls of the chosen server and sets the serverId header. The chosen id is kept in
 * PlayerPrefs, so it survives restarts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NetBase
{
	private const string ServerIndexKey = "serverIndex";

	public static string FirstUrl = string.Empty;
	public static string CDNUrl = string.Empty;
	public static string ChatUrl = string.Empty;
	public static string LogicUrl = string.Empty;
	public static Dictionary<string, string> headers = new Dictionary<string, string>();
	public static List<ServerList> serverList = new List<ServerList>();

	public static void Init(SDKPlatformType type)
	{
		FirstUrl = Environment.GetEnvironmentVariable("GAME_SERVER") ?? string.Empty;
		headers.Clear();
		headers["platformType"] = ((int)type).ToString();
	}

	public static int GetServerIndex()
	{
		if (PlayerPrefs.HasKey(ServerIndexKey))
		{
			return PlayerPrefs.GetInt(ServerIndexKey);
		}
		// With nothing saved, the last listed server is chosen; an empty list throws here.
		return serverList[serverList.Count - 1].serverId;
	}

	public static void SetServerIndex(int index)
	{
		PlayerPrefs.SetInt(ServerIndexKey, index);
		PlayerPrefs.Save();
		InitServerData();
	}

	public static void InitServerData()
	{
		int index = GetServerIndex();
		foreach (ServerList server in serverList)
		{
			if (server.serverId == index)
			{
				LogicUrl = server.logicUrl;
				ChatUrl = server.chatUrl;
			}
		}
		headers["serverId"] = index.ToString();
	}
}
