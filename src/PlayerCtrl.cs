/// <summary>
/// The player's record as the server holds it.
/// </summary>
public class PlayerCtrl
{
	public int playerLevel = 1;
}
