/// <summary>
/// Adds only a shared Instance; everything else comes from GameBase.
/// </summary>
public class GameEat : GameBase
{
	public static readonly GameEat Instance = new GameEat();
}
