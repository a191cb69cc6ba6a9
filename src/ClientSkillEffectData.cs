/// <summary>
/// Skill effect table, read by the base LoadData into untyped rows.
/// </summary>
public class ClientSkillEffectData : ClientDataBase
{
	public static readonly ClientSkillEffectData Instance = new ClientSkillEffectData();
}
