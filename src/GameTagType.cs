/// <summary>
/// A tag type with one member, NONE, valued 0.
/// </summary>
public enum GameTagType
{
	NONE
}
