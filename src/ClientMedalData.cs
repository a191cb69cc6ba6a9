public class ClientMedalData : ClientDataBase
{
	public static readonly ClientMedalData Instance = new ClientMedalData();
}
