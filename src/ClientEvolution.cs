public class ClientEvolution : ClientDataBase
{
	public static readonly ClientEvolution Instance = new ClientEvolution();
}
