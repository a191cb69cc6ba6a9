/// <summary>
/// Only a shared Instance is declared here; GameBase supplies the rest.
/// </summary>
public class GameGacha : GameBase
{
	public static readonly GameGacha Instance = new GameGacha();
}
