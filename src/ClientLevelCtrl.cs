/// <summary>
/// One level row: the experience figure stored for that level.
/// </summary>
public class ClientLevelCtrl
{
	public int levelExp;
}
