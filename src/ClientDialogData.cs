public class ClientDialogData : ClientDataBase
{
	public static readonly ClientDialogData Instance = new ClientDialogData();
}
