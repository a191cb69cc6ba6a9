/// <summary>
/// Adds only a shared Instance; its behaviour is inherited from GameBase.
/// </summary>
public class GameEmail : GameBase
{
	public static readonly GameEmail Instance = new GameEmail();
}
