/// <summary>
/// Skill reset table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientSkillReset : ClientDataBase
{
	public static readonly ClientSkillReset Instance = new ClientSkillReset();
}
