using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The chat screen: one line per message of the chat server (a GameUI_Ctrl_Chat, or a
/// GameUI_Ctrl_ChatSystem for a message with no sender); a click on a line searches its sender and
/// shows the player found.
/// </summary>
public class GameUI_Chat : GameUI
{
	public static GameUI_Chat Ins;

	public GameObject chatItem;
	public GameObject systemItem;

	public GameObject playerInfoObj;
	public UILabel playerNameLabel;
	public UILabel playerLevelLabel;

	void Awake()
	{
		Ins = this;
		PlayerUIAnimation();
		StartCoroutine(SendChat("messages", null, InitChat));
	}

	private void InitChat(Response res)
	{
		List<ServerChatCtrl> list = JsonUtil.DeserializeObject<List<ServerChatCtrl>>(res.value);
		for (int i = 0; i < list.Count; i++)
		{
			bool system = string.IsNullOrEmpty(list[i].name);
			GameObject obj = (GameObject)Instantiate(system ? systemItem : chatItem);
			obj.transform.parent = chatItem.transform.parent;
			obj.name = "chat" + i;
			obj.SetActive(true);
			if (system)
			{
				GameUI_Ctrl_ChatSystem line = obj.GetComponent<GameUI_Ctrl_ChatSystem>();
				line.index = i;
				line.Init(list[i].content);
			}
			else
			{
				GameUI_Ctrl_Chat line = obj.GetComponent<GameUI_Ctrl_Chat>();
				line.index = i;
				line.Init(list[i]);
			}
		}
	}

	/// <summary>Asks the chat server for the player of that name and shows the one found.</summary>
	public void SearchPlayer(string name)
	{
		StartCoroutine(SendChat("search", "{\"name\":" + JsonUtil.SerializeObject(name) + "}", delegate(Response res)
		{
			GamePlayerCtrl player = JsonUtil.DeserializeObject<GamePlayerCtrl>(res.value);
			playerNameLabel.text = player.playerName;
			playerLevelLabel.text = "Lv." + player.playerLevel;
			playerInfoObj.SetActive(true);
		}));
	}

	private IEnumerator SendChat(string action, string body, Action<Response> handler)
	{
		using (WWW w = new WWW(NetBase.ChatUrl + "/" + action, (body == null) ? null : Encoding.UTF8.GetBytes(body), NetBase.headers))
		{
			yield return w;
			if (w.error != null)
			{
				Debug.Log(NetBase.ChatUrl + "/" + action + ": " + w.error);
				yield break;
			}
			Response res = JsonUtil.DeserializeObject<Response>(w.text);
			if ((GameErrorType)res.error != GameErrorType.success)
			{
				Debug.Log(NetBase.ChatUrl + "/" + action + ": error " + res.error + " " + res.msg);
				yield break;
			}
			handler(res);
		}
	}

	public void ClickClose()
	{
		CloseUI(GameUIType.NONE);
	}

	public override void CloseUI(GameUIType type)
	{
		base.CloseUI(type);
		Destroy(gameObject);
	}
}
