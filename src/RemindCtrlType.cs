/// <summary>
/// Members count from 0, so Other is the default value.
/// </summary>
public enum RemindCtrlType
{
	Other,
	Sign,
	LevelUp
}
