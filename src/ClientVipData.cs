public class ClientVipData : ClientDataBase
{
	public static readonly ClientVipData Instance = new ClientVipData();
}
