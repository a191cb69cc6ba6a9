/// <summary>
/// Skill section table, read into untyped rows; its singleton field is Ins.
/// </summary>
public class ClientSkillSectionData : ClientDataBase
{
	public static readonly ClientSkillSectionData Ins = new ClientSkillSectionData();
}
