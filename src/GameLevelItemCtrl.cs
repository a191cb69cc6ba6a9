/// <summary>
/// One reward of a level-up entry: its drop type, icon name, name and count.
/// </summary>
public class GameLevelItemCtrl
{
	public eDrop type;
	public string iconName;
	public string name;
	public int count;
}
