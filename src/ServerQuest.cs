/*
 * Lazily created singleton holding current_quest, a string-keyed map of int values.
 */
using System.Collections.Generic;

public class ServerQuest
{
	private static ServerQuest instance;

	public Dictionary<string, int> current_quest = new Dictionary<string, int>();

	public static ServerQuest Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ServerQuest();
			}
			return instance;
		}
	}
}
