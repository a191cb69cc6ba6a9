/// <summary>
/// Holds just the shared Instance; all other members come from GameBase.
/// </summary>
public class GameEquipment : GameBase
{
	public static readonly GameEquipment Instance = new GameEquipment();
}
