/*
 * Each request goes through ServerHelper.SendLogic, whose handler runs only on a successful
 * answer. The handler first overwrites the stored field and then raises the event, so listeners
 * read fresh data. A failed request changes nothing and raises no event.
 */
using System.Collections.Generic;

/// <summary>
/// The guild requests: the list, a search by name, founding, applying and cancelling, the player's
/// own guild; each answer is kept here and told to the listeners.
/// </summary>
public class ServerGuild
{
	public delegate void GetGuildListOKCallBack();

	public delegate void FindGuildOKCallBack();

	public delegate void CreateGuildOKCallBack();

	public delegate void AddGuildOKCallBack();

	public delegate void CancelAddGuildCallBack();

	public delegate void GetMyGuildCallBack(bool isInGuild);

	public static readonly ServerGuild Instance = new ServerGuild();

	/// <summary>
	/// Replaced, not merged, by each GetGuildList answer; it is empty until the first one.
	/// </summary>
	public List<ServerGuildCtrl> guildList = new List<ServerGuildCtrl>();

	/// <summary>
	/// Holds only the results of the last FindGuild; a new search replaces it.
	/// </summary>
	public List<ServerGuildCtrl> findList = new List<ServerGuildCtrl>();

	/// <summary>The ids of the guilds the player has applied to.</summary>
	public List<string> applyList = new List<string>();

	/// <summary>
	/// Null until GetMyGuild answers, and null again when that answer deserializes to no guild.
	/// </summary>
	public ServerGuildCtrl myGuild;

	public event GetGuildListOKCallBack getGuildListOKCallBack;

	public event FindGuildOKCallBack findGuildOKCallBack;

	public event CreateGuildOKCallBack createGuildOKCallBack;

	public event AddGuildOKCallBack addGuildOKCallBack;

	public event CancelAddGuildCallBack cancelAddGuildCallBack;

	public event GetMyGuildCallBack getMyGuildCallBack;

	public void GetGuildList()
	{
		ServerHelper.Instance.SendLogic("guild/list", null, delegate(Response res)
		{
			// One list answer refreshes both the guilds and the player's applications, so the two
			// always come from the same reply.
			ServerGuildListCtrl data = JsonUtil.DeserializeObject<ServerGuildListCtrl>(res.value);
			guildList = data.guilds;
			applyList = data.applies;
			if (getGuildListOKCallBack != null) getGuildListOKCallBack();
		});
	}

	public void FindGuild(string name)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["name"] = name;
		ServerHelper.Instance.SendLogic("guild/find", body, delegate(Response res)
		{
			findList = JsonUtil.DeserializeObject<ServerGuildListCtrl>(res.value).guilds;
			if (findGuildOKCallBack != null) findGuildOKCallBack();
		});
	}

	public void CreateGuild(string name)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["name"] = name;
		ServerHelper.Instance.SendLogic("guild/create", body, delegate(Response res)
		{
			// No field changes on create, so myGuild shows the new guild only after a later
			// GetMyGuild.
			if (createGuildOKCallBack != null) createGuildOKCallBack();
		});
	}

	public void AddGuild(string id)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["id"] = id;
		ServerHelper.Instance.SendLogic("guild/add", body, delegate(Response res)
		{
			// The answer's application list replaces the stored one; the id is not appended to it.
			applyList = JsonUtil.DeserializeObject<List<string>>(res.value);
			if (addGuildOKCallBack != null) addGuildOKCallBack();
		});
	}

	public void CancelAddGuild(string id)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["id"] = id;
		ServerHelper.Instance.SendLogic("guild/cancel", body, delegate(Response res)
		{
			// As with add, the answer's list replaces the stored one.
			applyList = JsonUtil.DeserializeObject<List<string>>(res.value);
			if (cancelAddGuildCallBack != null) cancelAddGuildCallBack();
		});
	}

	public void GetMyGuild()
	{
		ServerHelper.Instance.SendLogic("guild/my", null, delegate(Response res)
		{
			myGuild = JsonUtil.DeserializeObject<ServerGuildCtrl>(res.value);
			// isInGuild is false exactly when the answer deserialized to null.
			if (getMyGuildCallBack != null) getMyGuildCallBack(myGuild != null);
		});
	}
}
