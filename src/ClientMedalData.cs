using System.Collections.Generic;

public class ClientMedalData : ClientDataBase
{
	public static readonly ClientMedalData Instance = new ClientMedalData();

	public Dictionary<string, ClientMedalCtrl> medalDatas = new Dictionary<string, ClientMedalCtrl>();

	protected override void LoadData(string text)
	{
		medalDatas = JsonUtil.DeserializeObject<Dictionary<string, ClientMedalCtrl>>(text);
	}

	/// <summary>
	/// A medal chip's id is the medal's id, an underscore and the chip's number.
	/// </summary>
	public ClientMedalCtrl GetMedalCtrl(string chipId)
	{
		return medalDatas[chipId.Split('_')[0]];
	}

	public string GetMedalChipIcon(string chipId)
	{
		return GetMedalCtrl(chipId).icon;
	}
}
