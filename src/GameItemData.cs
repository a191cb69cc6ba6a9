public class GameItemData : GameBase
{
	public static readonly GameItemData Instance = new GameItemData();
}
