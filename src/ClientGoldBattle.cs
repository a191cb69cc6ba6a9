using System.Collections.Generic;

/// <summary>
/// The gold battles: each an elite battle opened by a star on another battle's field.
/// </summary>
public class ClientGoldBattle : ClientDataBase
{
	public static readonly ClientGoldBattle Instance = new ClientGoldBattle();

	public List<ClientGoldBattleCtrl> datas = new List<ClientGoldBattleCtrl>();

	protected override void LoadData(string text)
	{
		datas = JsonUtil.DeserializeObject<List<ClientGoldBattleCtrl>>(text);
	}
}
