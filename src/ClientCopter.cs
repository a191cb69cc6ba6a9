public class ClientCopter : ClientDataBase
{
	public static readonly ClientCopter Instance = new ClientCopter();
}
