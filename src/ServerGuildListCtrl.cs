using System.Collections.Generic;

/// <summary>
/// The server's guild list answer: the guilds and the ids the player has applied to.
/// </summary>
public class ServerGuildListCtrl
{
	public List<ServerGuildCtrl> guilds = new List<ServerGuildCtrl>();
	public List<string> applies = new List<string>();
}
