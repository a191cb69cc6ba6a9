/// <summary>
/// One luck (a bonus a pet gets beside certain partners) of a pet, from its ClientLuckData row.
/// </summary>
public class GameLuckCtrl
{
	public string petId;
	public string luckyName;
	public string showLuckyName;
	public string description;

	public void InitLuck(string luckId)
	{
		luckyName = ClientLuckData.Instance.rows[luckId]["name"].ToString();
		showLuckyName = luckyName;
		description = ClientLuckData.Instance.rows[luckId]["desc"].ToString();
	}
}
