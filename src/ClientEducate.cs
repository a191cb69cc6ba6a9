/// <summary>
/// Educate table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientEducate : ClientDataBase
{
	public static readonly ClientEducate Instance = new ClientEducate();
}
