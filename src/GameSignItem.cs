/// <summary>
/// One day's sign-in reward: its drop id, its count, and whether it is taken or takeable.
/// </summary>
public class GameSignItem
{
	public string dropId;
	public int count;
	public bool haveGot;
	public bool canGet;
}
