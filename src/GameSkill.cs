public class GameSkill : GameBase
{
	public static readonly GameSkill Instance = new GameSkill();
}
