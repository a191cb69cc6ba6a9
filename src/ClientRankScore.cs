/// <summary>
/// Rank score table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientRankScore : ClientDataBase
{
	public static readonly ClientRankScore Instance = new ClientRankScore();
}
