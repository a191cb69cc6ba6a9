/*
 * Loads the equipment table keyed by id and builds a second index that groups the ids by the
 * position they are worn at.
 */
using System.Collections.Generic;

public class ClientEquipment : ClientDataBase
{
	public static readonly ClientEquipment Instance = new ClientEquipment();

	public Dictionary<string, ClientEquipmentCtrl> dic = new Dictionary<string, ClientEquipmentCtrl>();

	/// <summary>The handbook's equipment ids by the position they are worn at, in table order.</summary>
	public Dictionary<EquipmentPositionType, List<string>> dic_Handbook = new Dictionary<EquipmentPositionType, List<string>>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientEquipmentCtrl>>(text);
		// Clearing first keeps the ids of an earlier load from being listed twice when the table
		// loads again.
		dic_Handbook.Clear();
		foreach (KeyValuePair<string, ClientEquipmentCtrl> pair in dic)
		{
			// A position gets its list on first use; two rows with the same position end in one
			// list of two ids.
			if (!dic_Handbook.ContainsKey(pair.Value.position))
			{
				dic_Handbook[pair.Value.position] = new List<string>();
			}
			dic_Handbook[pair.Value.position].Add(pair.Key);
		}
	}

	public ClientEquipmentCtrl GetEquipCtrl(string id)
	{
		return dic[id];
	}
}
