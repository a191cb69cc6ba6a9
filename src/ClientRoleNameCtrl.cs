/// <summary>
/// One nickname and the sex value it is offered for.
/// </summary>
public class ClientRoleNameCtrl
{
	public string name;
	public int sex;
}
