/// <summary>
/// Skill limit table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientSkillLimit : ClientDataBase
{
	public static readonly ClientSkillLimit Instance = new ClientSkillLimit();
}
