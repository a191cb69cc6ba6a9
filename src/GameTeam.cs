public class GameTeam : GameBase
{
	public static readonly GameTeam Instance = new GameTeam();
}
