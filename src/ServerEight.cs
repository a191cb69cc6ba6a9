/// <summary>
/// A single shared instance holding the twoDayBonus state object.
/// </summary>
public class ServerEight
{
	public static readonly ServerEight Instance = new ServerEight();

	public EightTwoCtrl twoDayBonus = new EightTwoCtrl();
}
