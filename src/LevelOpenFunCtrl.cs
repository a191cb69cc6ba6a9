/// <summary>
/// Holds a function's name and icon as two plain strings.
/// </summary>
public class LevelOpenFunCtrl
{
	public string functionName;
	public string functionIcon;
}
