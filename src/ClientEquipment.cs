using System.Collections.Generic;

public class ClientEquipment : ClientDataBase
{
	public static readonly ClientEquipment Instance = new ClientEquipment();

	public Dictionary<string, ClientEquipmentCtrl> dic = new Dictionary<string, ClientEquipmentCtrl>();

	protected override void LoadData(string text)
	{
		dic = JsonUtil.DeserializeObject<Dictionary<string, ClientEquipmentCtrl>>(text);
	}

	public ClientEquipmentCtrl GetEquipCtrl(string id)
	{
		return dic[id];
	}
}
