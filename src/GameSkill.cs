/// <summary>
/// GetSkillDesc hands back the text it is given, unchanged.
/// </summary>
public class GameSkill : GameBase
{
	public static readonly GameSkill Instance = new GameSkill();

	public string GetSkillDesc(string desc)
	{
		return desc;
	}
}
