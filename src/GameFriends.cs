/// <summary>
/// Adds nothing but a shared Instance to what GameBase provides.
/// </summary>
public class GameFriends : GameBase
{
	public static readonly GameFriends Instance = new GameFriends();
}
