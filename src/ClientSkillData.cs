public class ClientSkillData : ClientDataBase
{
	public static readonly ClientSkillData Instance = new ClientSkillData();
}
