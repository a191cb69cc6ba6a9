/// <summary>
/// A drop as the activities' settings list it: its DropType as an int, its id and count.
/// </summary>
public class OpDropCtrl
{
	public int dropType;
	public string dropId;
	public int count;
}
